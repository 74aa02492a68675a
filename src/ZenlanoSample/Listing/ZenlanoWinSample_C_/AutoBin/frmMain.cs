/*
 * Binarizes an 8-bit grayscale image with a method chosen from a drop-down list, then shows the
 * result and its processing time. Source images come from a camera grab or a bitmap file, both
 * loaded into axZenlanoImage1, and every binarization branch writes into axZenlanoImage2, which is
 * then drawn on the display control. On load the camera opens only if the license dialog returns
 * OK and the not-use-camera box is left unchecked; m_blnVideoOpened records success so that Grab
 * and the close handler act only on an opened device. m_ExeRegion is shared state: the region
 * button edits it through the ROI control, and the execute button passes it to the binarization
 * control before each run. Changing the method relabels and resets the five parameter boxes, whose
 * KeyPress handlers admit only digits and backspace, and the execute button checks those boxes per
 * method before calling the control.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Threading;

namespace AutoBin
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Working directory captured at load time; both the open and save dialogs start in it.
        /// </summary>
        private string m_strDirectory;
        /// <summary>
        /// Becomes true only after the device opens and the first grab in load succeeds; the close
        /// handler calls CloseDevice only when it is true.
        /// </summary>
        private bool m_blnVideoOpened = false;
        /// <summary>
        /// Path chosen in the configuration dialog; it stays empty when that dialog is not
        /// confirmed, and it is assigned to the video control just before OpenDevice.
        /// </summary>
        private string m_strVideoConfFilePath = "";
        /// <summary>
        /// Processing rectangle shared by the region button, which fills and orders it, and the
        /// execute button, which hands it to SetInspectArea before every run; load sets all four
        /// corners to -1.
        /// </summary>
        private FVDATASLib.FvRectangle m_ExeRegion = new FVDATASLib.FvRectangleClass();  //　処理範囲

        /// ------------------------------------------------
        /// <summary>
        ///     Class Constructor </summary>
        /// ------------------------------------------------
        public frmMain()
        {
            // Creates the controls and wires every handler, including Load and FormClosed, so no
            // control may be touched before this call returns.
            InitializeComponent();
        }

        /// ------------------------------------------------
        /// <summary>
        ///     フォームのロード </summary>
        /// <param name="sender">
        ///     Sender Object</param>
        /// <param name="e">
        ///     イベント引数</param>
        /// ------------------------------------------------
        private void frmMain_Load(object sender, System.EventArgs e)
        {
            // Receives the device error code from GetErrReport when opening or grabbing throws.
            int iRet = 0;
            // The configuration dialog's checkbox is read after ShowDialog returns, whether or not
            // the dialog was confirmed.
            frmSelectvideoConfFile frm = new frmSelectvideoConfFile();
            frmLicense frmL = new frmLicense();

            // 変数初期化
            m_blnVideoOpened = false;       // ビデオの状態  （Ｔｒｕｅ：Ｏｐｅｎ中）
            // Grab stays disabled unless the camera path below runs to completion, so its click
            // handler is reachable only with an opened device.
            btnGrab.Enabled = false;        // 'Grab' ボタン （Ｔｒｕｅ：有効）

            // コンボボックスの初期化
            cmbAutoBin.Items.Insert(0, "固定２値化");
            // Indices 0 to 7 inserted here are the case values of the switches in the execute and
            // selection handlers, so this order must stay in step with both.
            cmbAutoBin.Items.Insert(1, "判別分析法");
            cmbAutoBin.Items.Insert(2, "Pタイル法");
            cmbAutoBin.Items.Insert(3, "ラプラシアンヒストグラム");
            cmbAutoBin.Items.Insert(4, "一次微分ヒストグラム");
            cmbAutoBin.Items.Insert(5, "最小値・最大値範囲内");
            cmbAutoBin.Items.Insert(6, "局所領域平均値");
            cmbAutoBin.Items.Insert(7, "分割領域閾値");
            // Setting the index after the items exist raises SelectedIndexChanged, which shows
            // only the first parameter box, preset to 128 for fixed binarization.
            cmbAutoBin.SelectedIndex = 0;

            //イメージオブジェクトを表示
            axZenlanoDisplayEx1.CreateDisplay();
            // All corners start at -1 and reach SetInspectArea unchanged until the region button
            // stores a confirmed rectangle.
            m_ExeRegion.xs = -1;
            m_ExeRegion.xe = -1;
            m_ExeRegion.ys = -1;
            m_ExeRegion.ye = -1;
            // カレントディレクトリの取得
            m_strDirectory = System.IO.Directory.GetCurrentDirectory();
            // Any result other than OK from the license dialog exits the application; the
            // configuration and camera steps run only after OK.
            if (frmL.ShowDialog() == DialogResult.OK)
            {
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // Copied only on OK; on cancel the path keeps its empty initial value.
                    m_strVideoConfFilePath = frm.strVideoConfFilePath;
                }

                // The camera path runs whenever this box is unchecked, regardless of how the
                // configuration dialog was closed.
                if (frm.chkNotUseCamera.Checked == false)
                {
                    axZenlanoVideo1.VideoConfFile = this.m_strVideoConfFilePath;
                    try
                    {
                        // ビデオデバイスのオープン
                        axZenlanoVideo1.OpenDevice();
                    }
                    catch (Exception ex)
                    {
                        // デバイスは開いていません
                        axZenlanoVideo1.GetErrReport(ref iRet);
                        MessageBox.Show("ビデオデバイスのオープンに失敗しました｡ ErrCode= " + iRet.ToString()
                            + "\r\n画像ファイルのみの利用になります。");
                        // Returning here leaves the video flag false and Grab disabled, so the
                        // session works from image files only.
                        return;
                    }
                    // カメラの準備が出来るまで待つ
                    System.Threading.Thread.Sleep(350);
                    //ビデオのサイズ変更
                    axZenlanoVideo1.ChangeImageSize(this.axZenlanoImage1.GetOcx());
                    // 結果画像のサイズは、取込画像に合わせる
                    axZenlanoImage2.ImageType = axZenlanoImage1.ImageType;
                    // Copying type, height and width after ChangeImageSize makes the result image
                    // match the capture image; the execute handler's error 1532 text states that
                    // both images must have the same size.
                    axZenlanoImage2.ImageHeight = axZenlanoImage1.ImageHeight;
                    axZenlanoImage2.ImageWidth = axZenlanoImage1.ImageWidth;

                    try
                    {
                        //ビデオ取込み
                        axZenlanoVideo1.GrabSync(this.axZenlanoImage1.GetOcx());
                    }
                    catch (Exception ex)
                    {
                        //ビデオ取込失敗
                        axZenlanoVideo1.GetErrReport(ref iRet);
                        MessageBox.Show("ビデオの取込に失敗しました｡ ErrCode= " + iRet.ToString()
                            + "\r\n画像ファイルのみの利用になります。");
                        // As with the open failure, the flag and the Grab button keep their
                        // initial state.
                        return;
                    }

                    // Set only after both the open and the first grab succeed.
                    m_blnVideoOpened = true;    // Startでビデオをオープン
                    btnGrab.Enabled = true;     // 'Grab' ボタン （Ｔｒｕｅ：有効）
                    //ビデオ画像を表示
                    this.axZenlanoDisplayEx1.DrawImage(this.axZenlanoImage1.GetOcx());
                }
            }
            else
            {
                // Reached only when the license dialog is not confirmed.
                Application.Exit();
            }
        }

        /// ------------------------------------------------
        /// <summary>
        ///     フォームを閉じるとき </summary>
        /// <param name="sender">
        ///     Sender Object</param>
        /// <param name="e">
        ///     イベント引数</param>
        /// ------------------------------------------------
        private void frmMain_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {

            // ビデオデバイスのクローズ
            if (m_blnVideoOpened)
            {
                // The flag guard means a session without a camera makes no device call here.
                axZenlanoVideo1.CloseDevice();
            }
        } // frmMain_FormClosed

        /// ------------------------------------------------
        /// <summary>
        ///     [Grab] ボタン
        ///      静止したイメージを取得します。 </summary>
        /// <param name="sender">
        ///     Sender Object</param>
        /// <param name="e">
        ///     イベント引数</param>
        /// ------------------------------------------------
        private void btnGrab_Click(object sender, System.EventArgs e)
        {
            // Resizes the capture image to the video format, grabs one frame synchronously into
            // axZenlanoImage1 and draws it.
            int iRet = 0;
            //ビデオのサイズ変更
            axZenlanoVideo1.ChangeImageSize(this.axZenlanoImage1.GetOcx());
            try
            {
                //ビデオ取込み
                axZenlanoVideo1.GrabSync(this.axZenlanoImage1.GetOcx());
            }
            catch (Exception ex)
            {
                //ビデオ取込失敗
                axZenlanoVideo1.GetErrReport(ref iRet);
                // There is no return after the message, so the draw below still runs and shows
                // whatever axZenlanoImage1 holds.
                MessageBox.Show("ビデオの取込に失敗しました｡ ErrCode= " + iRet.ToString());
            }
            //ビデオ画像を表示
            this.axZenlanoDisplayEx1.DrawImage(this.axZenlanoImage1.GetOcx());
        }

        /// ------------------------------------------------
        /// <summary>
        ///     [画像ファイル読込] ボタン
        ///      8bitグレイの画像ファイルを、axZenlanoImage1画像オブジェクトに読み込みます。 </summary>
        /// <param name="sender">
        ///     Sender Object</param>
        /// <param name="e">
        ///     イベント引数</param>
        /// ------------------------------------------------
        private void btnLoadImage_Click(object sender, EventArgs e)
        {
            // Loads a bitmap into axZenlanoImage1 and draws it; an image that is not 8-bit mono is
            // reset to that format before drawing.
            int iRet = 0;

            // 初期ディレクトリ
            openFileDialog1.InitialDirectory = m_strDirectory;
            // Only .bmp files are offered.
            openFileDialog1.Filter = "bitmap file(*.bmp)|*.bmp";
            // 最初に表示するファイルの種類
            openFileDialog1.DefaultExt = "*.bmp";
            if (openFileDialog1.ShowDialog() != DialogResult.OK)
            {
                // Cancel leaves the current image and display untouched.
                return;
            }
            // An empty file name skips loading.
            if (openFileDialog1.FileName.Length > 0)
            {
                //読み込むファイル名を指定
                axZenlanoFileAccess1.FilePath = openFileDialog1.FileName;

                try
                {
                    //Bitmapファイルを取込み
                    axZenlanoFileAccess1.LoadBitmap(this.axZenlanoImage1.GetOcx());
                }
                catch (Exception ex)
                {
                    //取込みに失敗しました。
                    axZenlanoFileAccess1.GetErrReport(ref iRet);
                    MessageBox.Show("読込みに失敗しました｡ ErrCode= " + iRet.ToString());
                    // A failed load returns before the format check, so nothing is redrawn.
                    return;
                }
                // Both conditions are required: a mono image of another bit depth and an 8-bit
                // image of another type both fail this check.
                if (axZenlanoImage1.ImageType != FVXCOMIMAGELib.FVXIMAGE_IMAGE_TYPE.FVXIMAGE_TYPE_MONO || axZenlanoImage1.BitPerPixel != 8)
                {
                    MessageBox.Show("8bitグレイの画像ではありません｡", "error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // After the warning the image object is forced to 8-bit mono at 512 by 480 and
                    // is drawn anyway.
                    axZenlanoImage1.BitPerPixel = 8;
                    axZenlanoImage1.ImageType = FVXCOMIMAGELib.FVXIMAGE_IMAGE_TYPE.FVXIMAGE_TYPE_MONO;
                    axZenlanoImage1.ImageWidth = 512;
                    axZenlanoImage1.ImageHeight = 480;
                }

                //ビデオの画像を表示
                this.axZenlanoDisplayEx1.DrawImage(this.axZenlanoImage1.GetOcx());
            }
        }

        /// ------------------------------------------------
        /// <summary>
        ///     [画像ファイル保存] ボタン
        ///     axZenlanoImage1に保持されている画像を、指定のファイルに保存します。 </summary>
        /// <param name="sender">
        ///     Sender Object</param>
        /// <param name="e">
        ///     イベント引数</param>
        /// ------------------------------------------------
        private void btnSaveImage_Click(object sender, EventArgs e)
        {
            // Writes axZenlanoImage1, the source image rather than the binarized result, to the
            // file chosen in the save dialog.
            int iRet = 0;
            // 初期ディレクトリ
            saveFileDialog1.InitialDirectory = m_strDirectory;
            saveFileDialog1.Filter = "bitmap file(*.bmp)|*.bmp";
            // 最初に表示するファイルの種類
            saveFileDialog1.DefaultExt = "*.bmp";
            if (saveFileDialog1.ShowDialog() != DialogResult.OK)
            {
                // Cancel saves nothing.
                return;
            }
            // ファイル名が設定されていれば、画像の保存を行う
            if (saveFileDialog1.FileName.Length > 0)
            {
                //保存するファイル名を指定
                axZenlanoFileAccess1.FilePath = saveFileDialog1.FileName;

                try
                {
                    //Bitmapファイルに保存
                    axZenlanoFileAccess1.SaveBitmap(this.axZenlanoImage1.GetOcx());
                }
                catch (Exception ex)
                {
                    //Bitmapファイルに保存失敗
                    axZenlanoFileAccess1.GetErrReport(ref iRet);
                    // A save failure only reports the code; no field or image changes.
                    MessageBox.Show("保存に失敗しました。　ErrCode= " + iRet.ToString());
                }
            }

        }

        /// ------------------------------------------------
        /// <summary>
        ///     [処理範囲設定] ボタン 
        ///      検査対象画像上に、処理範囲を設定する領域を表示します。 </summary>
        /// <param name="sender">
        ///     Sender Object</param>
        /// <param name="e">
        ///     イベント引数</param>
        /// ------------------------------------------------
        private void btnExeRegion_Click(object sender, EventArgs e)
        {
            // Set by MakeROIDialog; only the value 1 commits the rectangle.
            int iRet = 0;
            // Swap temporary; the rectangle fields are doubles.
            double wk;

            //ROIコントロールにROIの初期値を指定します
            axZenlanoROI1.SetRectangle(m_ExeRegion);
            // Point selection is turned off before the dialog opens over axZenlanoImage1, seeded
            // above with the current m_ExeRegion.
            axZenlanoROI1.UsePoint = false;
            //ROIコントロールの機能を使ってROIを指定させます

            axZenlanoROI1.MakeROIDialog(this.axZenlanoImage1.GetOcx(), ref iRet);

            //ROIが確定ならリクトアングルに座標を格納します
            if (iRet == 1)
            {
                //チェック
                if (axZenlanoROI1.CheckRectangle == 1)
                {
                    // Copied only when the dialog returned 1 and CheckRectangle reports 1;
                    // otherwise m_ExeRegion keeps its previous value, including the initial -1
                    // corners.
                    axZenlanoROI1.GetRectangle(m_ExeRegion);
                    //最小値、最大値のチェック
                    if (m_ExeRegion.xe < m_ExeRegion.xs)
                    {
                        // Orders the columns so start is not above end: xs 300 and xe 100 become
                        // xs 100 and xe 300.
                        wk = m_ExeRegion.xs;
                        m_ExeRegion.xs = m_ExeRegion.xe;
                        m_ExeRegion.xe = wk;
                    }
                    if (m_ExeRegion.ye < m_ExeRegion.ys)
                    {
                        // Same swap for rows: ys 400 and ye 50 become ys 50 and ye 400.
                        wk = m_ExeRegion.ys;
                        m_ExeRegion.ys = m_ExeRegion.ye;
                        m_ExeRegion.ye = wk;
                    }
                }
            }
        }

        /// ------------------------------------------------
        /// <summary>
        ///     [クリア] ボタン 
        ///     結果表示をクリアし、取込画像を表示します。 </summary>
        /// <param name="sender">
        ///     Sender Object</param>
        /// <param name="e">
        ///     イベント引数</param>
        /// ------------------------------------------------
        private void btnClear_Click(object sender, EventArgs e)
        {
            // 表示クリア
            axZenlanoDisplayEx1.DrawImage(axZenlanoImage1.GetOcx());
        }

        /// ------------------------------------------------
        /// <summary>
        ///     [実行] ボタン 
        ///      自動２値化して、変化領域を表示します。 </summary>
        /// <param name="sender">
        ///     Sender Object</param>
        /// <param name="e">
        ///     イベント引数</param>
        /// ------------------------------------------------
        private void btnExecute_Click(object sender, EventArgs e)
        {
            // Elapsed time from StopCount, shown below in milliseconds; it stays 0 if no branch
            // timed a call.
            double dblwk = 0;    // 処理時間

            // 処理範囲を設定
            axZenlanoChangeImage1.SetInspectArea(m_ExeRegion);

            // 表示クリア
            axZenlanoImage2.ClearImage();
            // Reused for the range messages built from image size and for the translated COM error
            // text.
            string strWk;

            // ４行目以降はエラーチェックを行うためにTryブロックで囲まないといけない
            try
            {
                // Parameters parsed from the text boxes; intThreShold holds the first box whatever
                // that value means for the chosen method.
                int intThreShold;   // 閾値
                int intDivX;        // X方向分割数
                int intDivY;        // Y方向分割数
                int intAve;         // 平均値
                int intStdDev;      // 標準偏差
                int intSep;         // 分離度

                // Case values are the combo indices inserted in load; each case checks its boxes,
                // returns after a message on bad input, and times only the control call.
                switch (cmbAutoBin.SelectedIndex)
                {
                    // Threshold must be 0 to 255: "128" passes, "300" is refused, and an empty box
                    // fails TryParse and shows the same message.
                    case 0:
                        // ------------------------------------------------
                        //       変化領域検知（固定２値化）
                        // ------------------------------------------------
                        // まず閾値を取得
                        if (int.TryParse(txtParam1.Text, out intThreShold) == false
                            || intThreShold < 0 || 255 < intThreShold)
                        {
                            MessageBox.Show("閾値は 0～255 の間で指定して下さい", "パラメータエラー", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            return;
                        }

                        // Timing starts after the checks, so time spent in message boxes is not
                        // counted.
                        axZenlanoPerformanceCounter1.StartCount();
                        axZenlanoChangeImage1.FixedLevel(
                            axZenlanoImage1.GetOcx()            // 比較対象画像
                            , axZenlanoImage2.GetOcx()          // 結果格納画像
                            , intThreShold);                // 閾値(0-255）
                        axZenlanoPerformanceCounter1.StopCount(ref dblwk);
                        break;

                    // Takes no parameters; the selection handler hides every box for this index.
                    case 1:
                        // ------------------------------------------------
                        //       変化領域検知（判別分析法）
                        // ------------------------------------------------
                        axZenlanoPerformanceCounter1.StartCount();
                        axZenlanoChangeImage1.Discrimination(
                            axZenlanoImage1.GetOcx()        // 比較対象画像
                            , axZenlanoImage2.GetOcx());    // 結果格納画像
                        axZenlanoPerformanceCounter1.StopCount(ref dblwk);
                        break;

                    // Percentage must be 0 to 100, e.g. the preset 50 passes and 150 is refused.
                    case 2:
                        // ------------------------------------------------
                        //       変化領域検知（Pタイル法(原画像型)）
                        // ------------------------------------------------
                        // まず２値化百分率を取得
                        if (int.TryParse(txtParam1.Text, out intThreShold) == false
                            || intThreShold < 0 || 100 < intThreShold)
                        {
                            MessageBox.Show("２値百分率は 0～100 の間で指定して下さい", "パラメータエラー", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            return;
                        }

                        axZenlanoPerformanceCounter1.StartCount();
                        axZenlanoChangeImage1.Ptile(
                            axZenlanoImage1.GetOcx()            // 比較対象画像
                            , axZenlanoImage2.GetOcx()          // 結果格納画像
                            , intThreShold);                // ２値化百分率
                        axZenlanoPerformanceCounter1.StopCount(ref dblwk);
                        break;

                    // EdgeFactor must be 0 to 100; the preset is 50.
                    case 3:
                        // ------------------------------------------------
                        //       変化領域検知（ラプラシアンヒストグラム）
                        // ------------------------------------------------
                        // まず EdgeFactor を取得
                        if (int.TryParse(txtParam1.Text, out intThreShold) == false
                            || intThreShold < 0 || 100 < intThreShold)
                        {
                            MessageBox.Show("EdgeFactorは 0～100 の間で指定して下さい", "パラメータエラー", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            return;
                        }

                        axZenlanoPerformanceCounter1.StartCount();
                        axZenlanoChangeImage1.LapHist(
                            axZenlanoImage1.GetOcx()            // 比較対象画像
                            , axZenlanoImage2.GetOcx()          // 結果格納画像
                            , intThreShold);                // EdgeFactor
                        axZenlanoPerformanceCounter1.StopCount(ref dblwk);
                        break;

                    // Same EdgeFactor rule as the Laplacian branch.
                    case 4:
                        // ------------------------------------------------
                        //       変化領域検知（一次微分ヒストグラム）
                        // ------------------------------------------------
                        // まず EdgeFactor を取得
                        if (int.TryParse(txtParam1.Text, out intThreShold) == false
                            || intThreShold < 0 || 100 < intThreShold)
                        {
                            MessageBox.Show("EdgeFactorは 0～100 の間で指定して下さい", "パラメータエラー", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            return;
                        }

                        axZenlanoPerformanceCounter1.StartCount();
                        axZenlanoChangeImage1.GradHist(
                            axZenlanoImage1.GetOcx()            // 比較対象画像
                            , axZenlanoImage2.GetOcx()          // 結果格納画像
                            , intThreShold);                // EdgeFactor
                        axZenlanoPerformanceCounter1.StopCount(ref dblwk);
                        break;

                    // Two bounds, each 0 to 255, with the minimum not above the maximum: 96 and
                    // 192 pass, while 200 and 100 pass the first two checks and fail the third.
                    case 5:
                        // ------------------------------------------------
                        //       変化領域検知（最小値・最大値範囲内）
                        // ------------------------------------------------
                        // まず 最小値を取得
                        if (int.TryParse(txtParam1.Text, out intThreShold) == false
                            || intThreShold < 0 || 255 < intThreShold)
                        {
                            MessageBox.Show("最小値は 0～255 の間で指定して下さい", "パラメータエラー", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            return;
                        }
                        int intMax;
                        if (int.TryParse(txtParam2.Text, out intMax) == false
                            || intMax < 0 || 255 < intMax)
                        {
                            MessageBox.Show("最大値は 0～255 の間で指定して下さい", "パラメータエラー", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            return;
                        }
                        // Equal bounds pass; only a minimum above the maximum is refused.
                        if (intThreShold > intMax)
                        {
                            MessageBox.Show("最大値≦最小値となるように指定して下さい", "パラメータエラー", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            return;
                        }

                        axZenlanoPerformanceCounter1.StartCount();
                        axZenlanoChangeImage1.MinMaxLevel(
                            axZenlanoImage1.GetOcx()            // 比較対象画像
                            , axZenlanoImage2.GetOcx()          // 結果格納画像
                            , intThreShold                  // 最小値
                            , intMax);                      // 最大値
                        axZenlanoPerformanceCounter1.StopCount(ref dblwk);
                        break;

                    // The window size must be odd and at least 3: 25 passes, 24 fails the parity
                    // test and 1 fails the lower bound.
                    case 6:
                        // ------------------------------------------------
                        //       変化領域検知（局所領域平均値）
                        // ------------------------------------------------
                        // 処理領域サイズを取得
                        if (int.TryParse(txtParam1.Text, out intThreShold) == false
                            || intThreShold < 3 || intThreShold % 2 == 0 )
                        {
                            MessageBox.Show("局所領域サイズは 3以上の奇数を指定して下さい", "パラメータエラー", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            return;
                        }

                        axZenlanoPerformanceCounter1.StartCount();
                        axZenlanoChangeImage1.ShiftAve(
                            axZenlanoImage1.GetOcx()            // 比較対象画像
                            , axZenlanoImage2.GetOcx()          // 結果格納画像
                            , intThreShold);                // 処理領域
                        axZenlanoPerformanceCounter1.StopCount(ref dblwk);
                        break;

                    // Division counts are bounded by the current size of axZenlanoImage1: for a
                    // 512 by 480 image X accepts 1 to 511 and Y accepts 1 to 479, and the message
                    // shows that bound.
                    case 7:
                        // ------------------------------------------------
                        //       分割領域閾値
                        // ------------------------------------------------
                        // 横分割数を取得
                        if (int.TryParse(txtParam1.Text, out intDivX) == false
                            || intDivX < 1 || axZenlanoImage1.ImageWidth -1 < intDivX)
                        {
                            // {0:0} prints the bound as a whole number, e.g. 511.
                            strWk = string.Format("横分割数は 1～{0:0}の範囲で入力して下さい"
                                                    , axZenlanoImage1.ImageWidth - 1);
                            MessageBox.Show(strWk, "パラメータエラー", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            return;
                        }
                        // 縦分割数を取得
                        if (int.TryParse(txtParam2.Text, out intDivY) == false
                            || intDivY < 1 || axZenlanoImage1.ImageHeight - 1 < intDivY)
                        {
                            strWk = string.Format("縦分割数は 1～{0:0}の範囲で入力して下さい"
                                                    , axZenlanoImage1.ImageHeight - 1);
                            MessageBox.Show(strWk, "パラメータエラー", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            return;
                        }
                        // 平均値を取得
                        if (int.TryParse(txtParam3.Text, out intAve) == false
                            || intAve < 0 || 255 < intAve)
                        {
                            // MatchAve must be 0 to 255.
                            MessageBox.Show("MatchAve 0～255 の間で指定して下さい", "パラメータエラー", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            return;
                        }
                        // 標準偏差を取得
                        if (int.TryParse(txtParam4.Text, out intStdDev) == false
                            || intStdDev < 0 || 255 < intStdDev)
                        {
                            // MatchStddev must be 0 to 255.
                            MessageBox.Show("MatchStddevは 0～255 の間で指定して下さい", "パラメータエラー", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            return;
                        }
                        // 分離度
                        if (int.TryParse(txtParam5.Text, out intSep) == false
                            || intSep <= 0 || 100 <= intSep)
                        {
                            // Separation uses strict bounds, so only 1 to 99 pass: the preset 30
                            // passes, while 0 and 100 fail.
                            MessageBox.Show("背景分離度は 1～99 の間で指定して下さい", "パラメータエラー", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            return;
                        }

                        axZenlanoPerformanceCounter1.StartCount();
                        // The five checked values are passed in box order after the source and
                        // result images.
                        axZenlanoChangeImage1.PartDivid(
                            axZenlanoImage1.GetOcx()    // 比較対象画像
                            , axZenlanoImage2.GetOcx()  // 結果格納画像
                            , intDivX               // 横分割数
                            , intDivY               // 縦分割数
                            , intAve                // 平均値
                            , intStdDev             // 標準偏差
                            , intSep);              // 分離度

                        axZenlanoPerformanceCounter1.StopCount(ref dblwk);
                        break;
                }

                // 結果画像表示
                axZenlanoDisplayEx1.DrawImage(axZenlanoImage2.GetOcx());   // 結果画像表示
                // 処理時間の表示
                txtExecuteTime.Text = dblwk.ToString("0.00ms");
            }
            catch (System.Runtime.InteropServices.COMException comException)
            {
                ////エラー報告
                int iRet = 0;
                // Failures raised as COMException are translated from the control's GetErrReport
                // code into a message; this handler must precede the general Exception handler,
                // which shows only the exception text.
                axZenlanoChangeImage1.GetErrReport(ref iRet);
                // Each listed code gets a fixed text with the number appended; any other code
                // falls to the default branch.
                switch (iRet)
                {
                    // Code 0 produces a no-error text even though an exception was caught.
                    case 0:
                        strWk = "エラー無し";
                        break;
                    case 1501:
                        strWk = string.Format("処理に失敗しました。err_no = " + iRet.ToString("0"));
                        break;
                    case 1505:
                        strWk = string.Format("パラメータが違います。err_no = " + iRet.ToString("0"));
                        break;
                    case 1506:
                        strWk = string.Format("引数の型が違います。err_no = " + iRet.ToString("0"));
                        break;
                    case 1507:
                        strWk = string.Format("引数にNULLが指定されています。err_no = " + iRet.ToString("0"));
                        break;
                    case 1531:
                        // Width must be a multiple of 32: 512 passes as 16 times 32, while 500
                        // does not.
                        strWk = string.Format("検査対象イメージのＸサイズは、32の倍数でなければなりません。err_no = " + iRet.ToString("0"));
                        break;
                    case 1532:
                        strWk = string.Format("検査対象イメージと結果格納イメージは、同一サイズでなければなりません。err_no = " + iRet.ToString("0"));
                        break;
                    case 1550:
                        strWk = string.Format("イメージの種類が違います。err_no = " + iRet.ToString("0"));
                        break;
                    case 1551:
                        strWk = string.Format("検査対象イメージと結果格納イメージに、同一のオブジェクトが指定されています。err_no = " + iRet.ToString("0"));
                        break;
                    case 1552:
                        strWk = string.Format("処理範囲の指定に間違いがあります。err_no = " + iRet.ToString("0"));
                        break;
                    // Unlisted codes are still shown with their number.
                    default:
                        strWk = string.Format("不明なエラー err_no = " + iRet.ToString("0"));
                        break;
                }
                MessageBox.Show(strWk, "error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            catch (Exception ex)
            {
                // Any other exception shows only its message; timing and the result display are
                // skipped in both catch paths.
                MessageBox.Show( ex.Message, "システムエラー", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        } // btnExecute_Click

        /// ------------------------------------------------
        /// <summary>
        ///     自動２値化の選択リストボックス 
        /// <list type="">
        /// <item>パラメータ１～５表示文を換える</item>
        /// </list>        </summary>
        /// <param name="sender">
        ///     Sender Object</param>
        /// <param name="e">
        ///     イベント引数</param>
        /// ------------------------------------------------
        private void cmbAutoBin_SelectedIndexChanged(object sender, EventArgs e)
        {
            //  ラベルのリセット
            this.labelParm1.Text = "Param1";  //  ラベル１
            // Every label and box is first given a generic name, the value 0 and hidden; the case
            // for the new index then shows and presets only the boxes that the execute handler
            // reads for that method.
            this.labelParm2.Text = "Param2";  //  ラベル２
            this.labelParm3.Text = "Param3";  //  ラベル３
            this.labelParm4.Text = "Param4";  //  ラベル４
            this.labelParm5.Text = "Param5";  //  ラベル５
            this.labelParm1.Visible = false;   //  不可視
            this.labelParm2.Visible = false;   //  不可視
            this.labelParm3.Visible = false;   //  不可視
            this.labelParm4.Visible = false;   //  不可視
            this.labelParm5.Visible = false;   //  不可視

            //  テキストボックスのリセット
            this.txtParam1.Text = "0";  //  テキスト１
            // Resetting to 0 here means switching methods discards whatever the user typed.
            this.txtParam2.Text = "0";  //  テキスト２
            this.txtParam3.Text = "0";  //  テキスト３
            this.txtParam4.Text = "0";  //  テキスト４
            this.txtParam5.Text = "0";  //  テキスト５
            this.txtParam1.Visible = false;   //  不可視
            this.txtParam2.Visible = false;   //  不可視
            this.txtParam3.Visible = false;   //  不可視
            this.txtParam4.Visible = false;   //  不可視
            this.txtParam5.Visible = false;   //  不可視

            // Index 1 has no case and reaches default, so its panel stays empty; every other
            // preset passes the execute checks, e.g. 25 is odd and at least 3, and 30 lies within
            // 1 to 99.
            switch (cmbAutoBin.SelectedIndex)
            {
                case 0: // 固定２値化
                    // ラベル
                    this.labelParm1.Text = "閾値";
                    // テキストボックス
                    this.txtParam1.Text = "128";
                    // 表示
                    this.labelParm1.Visible = true;
                    this.txtParam1.Visible = true;
                    break;
                // One box, preset to 50 within the 0 to 100 range checked on execute.
                case 2: // Pタイル法
                    // ラベル
                    this.labelParm1.Text = "２値化百分率";
                    // テキストボックス
                    this.txtParam1.Text = "50";
                    // 表示
                    this.labelParm1.Visible = true;
                    this.txtParam1.Visible = true;
                    break;
                case 3: // ラプラシアンヒストグラム
                    // ラベル
                    this.labelParm1.Text = "EdgeFactor";
                    // テキストボックス
                    this.txtParam1.Text = "50";
                    // 表示
                    this.labelParm1.Visible = true;
                    this.txtParam1.Visible = true;
                    break;
                case 4: // 一次微分ヒストグラム
                    // ラベル
                    this.labelParm1.Text = "EdgeFactor";
                    // テキストボックス
                    this.txtParam1.Text = "50";
                    // 表示
                    this.labelParm1.Visible = true;
                    this.txtParam1.Visible = true;
                    break;
                // Two boxes: minimum 96 and maximum 192.
                case 5: // 最小値・最大値範囲内
                    // ラベル
                    this.labelParm1.Text = "最小値";
                    this.labelParm2.Text = "最大値";
                    // テキストボックス
                    this.txtParam1.Text = "96";
                    this.txtParam2.Text = "192";
                    // 表示
                    this.labelParm1.Visible = true;
                    this.labelParm2.Visible = true;
                    this.txtParam1.Visible = true;
                    this.txtParam2.Visible = true;
                    break;
                case 6: // 局所領域平均値
                    // ラベル
                    this.labelParm1.Text = "局所領域サイズ";
                    // テキストボックス
                    this.txtParam1.Text = "25";
                    // 表示
                    this.labelParm1.Visible = true;
                    this.txtParam1.Visible = true;
                    break;
                // All five boxes are shown, preset to 10, 10, 10, 10 and 30.
                case 7: // 分割領域閾値
                    // ラベル
                    this.labelParm1.Text = "横分割数";
                    this.labelParm2.Text = "縦分割数";
                    this.labelParm3.Text = "MatchAve";
                    this.labelParm4.Text = "MatchStddev";
                    this.labelParm5.Text = "背景分離度";
                    // テキストボックス
                    this.txtParam1.Text = "10";
                    this.txtParam2.Text = "10";
                    this.txtParam3.Text = "10";
                    this.txtParam4.Text = "10";
                    this.txtParam5.Text = "30";
                    // 表示
                    this.labelParm1.Visible = true;
                    this.labelParm2.Visible = true;
                    this.labelParm3.Visible = true;
                    this.labelParm4.Visible = true;
                    this.labelParm5.Visible = true;
                    this.txtParam1.Visible = true;
                    this.txtParam2.Visible = true;
                    this.txtParam3.Visible = true;
                    this.txtParam4.Visible = true;
                    this.txtParam5.Visible = true;
                    break;
                default:
                    break;
            } // switch
        }

        /// ------------------------------------------------
        /// <summary>
        ///     文字入力制限（数値だけ）</summary>
        /// <param name="sender">
        ///     Sender Object</param>
        /// <param name="e">
        ///     キー入力イベント引数</param>
        /// ------------------------------------------------
        private void txtParam1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // 数値＋[BackSpace]以外は入力を受け付けない。
            if (e.KeyChar < '0' || e.KeyChar > '9')
            {
                // Digits pass, and backspace is the only other character allowed; setting Handled
                // drops the character, so '-', '.' and letters cannot be typed and negative values
                // cannot be entered by typing.
                if (e.KeyChar != '\b')
                {
                    e.Handled = true;
                }
            }
        }

        /// ------------------------------------------------
        /// <summary>
        ///     文字入力制限（数値だけ）</summary>
        /// <param name="sender">
        ///     Sender Object</param>
        /// <param name="e">
        ///     キー入力イベント引数</param>
        /// ------------------------------------------------
        private void txtParam2_KeyPress(object sender, KeyPressEventArgs e)
        {
            // 数値＋[BackSpace]以外は入力を受け付けない。
            if (e.KeyChar < '0' || e.KeyChar > '9')
            {
                // Same digit-and-backspace rule as the first box.
                if (e.KeyChar != '\b')
                {
                    e.Handled = true;
                }
            }
        }

        /// ------------------------------------------------
        /// <summary>
        ///     文字入力制限（数値だけ）</summary>
        /// <param name="sender">
        ///     Sender Object</param>
        /// <param name="e">
        ///     キー入力イベント引数</param>
        /// ------------------------------------------------
        private void txtParam3_KeyPress(object sender, KeyPressEventArgs e)
        {
            // 数値＋[BackSpace]以外は入力を受け付けない。
            if (e.KeyChar < '0' || e.KeyChar > '9')
            {
                // Same digit-and-backspace rule as the first box.
                if (e.KeyChar != '\b')
                {
                    e.Handled = true;
                }
            }
        }

        /// ------------------------------------------------
        /// <summary>
        ///     文字入力制限（数値だけ）</summary>
        /// <param name="sender">
        ///     Sender Object</param>
        /// <param name="e">
        ///     キー入力イベント引数</param>
        /// ------------------------------------------------
        private void txtParam4_KeyPress(object sender, KeyPressEventArgs e)
        {
            // 数値＋[BackSpace]以外は入力を受け付けない。
            if (e.KeyChar < '0' || e.KeyChar > '9')
            {
                // Same digit-and-backspace rule as the first box.
                if (e.KeyChar != '\b')
                {
                    e.Handled = true;
                }
            }
        }

        /// ------------------------------------------------
        /// <summary>
        ///     文字入力制限（数値だけ）</summary>
        /// <param name="sender">
        ///     Sender Object</param>
        /// <param name="e">
        ///     キー入力イベント引数</param>
        /// ------------------------------------------------
        private void txtParam5_KeyPress(object sender, KeyPressEventArgs e)
        {
            // 数値＋[BackSpace]以外は入力を受け付けない。
            if (e.KeyChar < '0' || e.KeyChar > '9')
            {
                // Same digit-and-backspace rule as the first box.
                if (e.KeyChar != '\b')
                {
                    e.Handled = true;
                }
            }
        }

    }
}
