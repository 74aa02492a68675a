// 代替（スタブ）: Zenlano の ROI（処理範囲）指定コントロール。
// 画像を等倍で表示するダイアログで、マウスのドラッグにより矩形を指定させる。
using System;
using System.Drawing;
using System.Windows.Forms;
using AxFVXCOMDISPLAYEXLib;
using AxFVXCOMIMAGELib;

namespace AxFVXCOMROILib
{
    public class AxZenlanoROI : ZenlanoStubs.AxZenlanoControl
    {
        private double m_xs = -1, m_ys = -1, m_xe = -1, m_ye = -1;   // 矩形（xs < 0: 無し）
        private int m_intWidth = 0, m_intHeight = 0;                 // 最後に指定した画像の大きさ

        public bool UsePoint { get; set; }

        public void SetRectangle(FVDATASLib.FvRectangle rect)
        {
            m_xs = rect.xs;
            m_ys = rect.ys;
            m_xe = rect.xe;
            m_ye = rect.ye;
        }

        /// <summary>
        ///     ドラッグしたとおりの座標（左上へのドラッグでは xe &lt; xs） </summary>
        public void GetRectangle(FVDATASLib.FvRectangle rect)
        {
            rect.xs = m_xs;
            rect.ys = m_ys;
            rect.xe = m_xe;
            rect.ye = m_ye;
        }

        /// <summary>
        ///     矩形が画像内にあり、幅・高さが 1 画素以上なら 1 </summary>
        public int CheckRectangle
        {
            get
            {
                bool blnOk = Math.Min(m_xs, m_xe) >= 0 && Math.Min(m_ys, m_ye) >= 0
                    && Math.Max(m_xs, m_xe) < m_intWidth && Math.Max(m_ys, m_ye) < m_intHeight
                    && m_xs != m_xe && m_ys != m_ye;
                return blnOk ? 1 : 0;
            }
        }

        /// ------------------------------------------------
        /// <summary>
        ///     画像上で矩形をドラッグさせるダイアログ。OK で iRet = 1、キャンセルで 0。 </summary>
        /// ------------------------------------------------
        public void MakeROIDialog(object objImage, ref int iRet)
        {
            AxZenlanoImage img = (AxZenlanoImage)objImage;
            m_intWidth = img.ImageWidth;
            m_intHeight = img.ImageHeight;
            double[] drag = { m_xs, m_ys, m_xe, m_ye };

            Form frm = new Form();
            frm.Name = "frmROI";
            frm.Text = "処理範囲設定";
            frm.FormBorderStyle = FormBorderStyle.FixedDialog;
            frm.ClientSize = new Size(m_intWidth, m_intHeight + 40);
            AxZenlanoDisplayEx display = new AxZenlanoDisplayEx();
            display.Name = "displayROI";
            display.Size = new Size(m_intWidth, m_intHeight);
            display.CreateDisplay();
            display.DrawImage(img);
            Button btnOK = new Button();
            btnOK.Name = "btnOK";
            btnOK.Text = "OK";
            btnOK.DialogResult = DialogResult.OK;
            btnOK.Location = new Point(m_intWidth - 170, m_intHeight + 8);
            Button btnCancel = new Button();
            btnCancel.Name = "btnCancel";
            btnCancel.Text = "キャンセル";
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(m_intWidth - 85, m_intHeight + 8);
            frm.Controls.AddRange(new Control[] { display, btnOK, btnCancel });
            frm.AcceptButton = btnOK;
            frm.CancelButton = btnCancel;

            // ドラッグ: 押した点が (xs, ys)、現在の点が (xe, ye)
            MouseEventHandler dragTo = (s, e) =>
            {
                drag[2] = Math.Min(Math.Max(e.X, 0), m_intWidth - 1);
                drag[3] = Math.Min(Math.Max(e.Y, 0), m_intHeight - 1);
                display.Invalidate();
            };
            display.MouseDown += (s, e) =>
            {
                dragTo(s, e);
                drag[0] = drag[2];
                drag[1] = drag[3];
            };
            display.MouseMove += (s, e) =>
            {
                if (e.Button == MouseButtons.Left)
                {
                    dragTo(s, e);
                }
            };
            display.Paint += (s, e) =>
            {
                if (drag[0] >= 0)
                {
                    e.Graphics.DrawRectangle(Pens.Red, (float)Math.Min(drag[0], drag[2]), (float)Math.Min(drag[1], drag[3]),
                        (float)Math.Abs(drag[2] - drag[0]), (float)Math.Abs(drag[3] - drag[1]));
                }
            };

            iRet = 0;
            if (frm.ShowDialog() == DialogResult.OK)
            {
                m_xs = drag[0];
                m_ys = drag[1];
                m_xe = drag[2];
                m_ye = drag[3];
                iRet = 1;
            }
            frm.Dispose();
        }
    }
}
