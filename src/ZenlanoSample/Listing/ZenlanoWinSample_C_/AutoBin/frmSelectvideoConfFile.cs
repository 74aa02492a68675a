/*
 * Start-up dialog that asks for a video configuration file, typed in or browsed for, or lets the
 * user run without a camera. Only OK copies the typed path into the public strVideoConfFilePath,
 * which the form offers its opener along with chkNotUseCamera.
 */
using System;
using System.Windows.Forms;

namespace AutoBin
{
    public partial class frmSelectvideoConfFile : Form
    {
        /// <summary>
        /// Stays "" when the dialog is cancelled, since only btnOK_Click sets it.
        /// </summary>
        public string strVideoConfFilePath = "";    // ビデオ設定ファイルのパス

        /// ------------------------------------------------
        /// <summary>
        ///     Class Constructor </summary>
        /// ------------------------------------------------
        public frmSelectvideoConfFile()
        {
            InitializeComponent();
        }

        /// ------------------------------------------------
        /// <summary>
        ///     [参照...] ボタン
        ///      ビデオ設定ファイルを選択します。 </summary>
        /// <param name="sender">
        ///     Sender Object</param>
        /// <param name="e">
        ///     イベント引数</param>
        /// ------------------------------------------------
        private void btnBrowse_Click(object sender, EventArgs e)
        {
            // A cancelled browse leaves the typed path unchanged.
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                txtVideoConfFile.Text = openFileDialog1.FileName;
            }
        }

        /// ------------------------------------------------
        /// <summary>
        ///     [OK] ボタン </summary>
        /// <param name="sender">
        ///     Sender Object</param>
        /// <param name="e">
        ///     イベント引数</param>
        /// ------------------------------------------------
        private void btnOK_Click(object sender, EventArgs e)
        {
            strVideoConfFilePath = txtVideoConfFile.Text;
            // btnOK has no DialogResult of its own, so setting it here closes the modal dialog
            // with OK, after the path has been saved.
            this.DialogResult = DialogResult.OK;
        }
    }
}
