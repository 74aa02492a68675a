// 代替（スタブ）: Zenlano の画像表示コントロール。画像を左上から等倍で表示し、再描画でも保つ。
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using AxFVXCOMIMAGELib;

namespace AxFVXCOMDISPLAYEXLib
{
    public class AxZenlanoDisplayEx : ZenlanoStubs.AxZenlanoControl
    {
        private Bitmap m_bmpImage;      // 表示中の画像

        public AxZenlanoDisplayEx() : base(true)
        {
        }

        public void CreateDisplay()
        {
            BackColor = Color.Black;
        }

        /// ------------------------------------------------
        /// <summary>
        ///     画像オブジェクトの画素を表示します。 </summary>
        /// ------------------------------------------------
        public void DrawImage(object objImage)
        {
            AxZenlanoImage img = (AxZenlanoImage)objImage;
            int intWidth = img.ImageWidth;
            int intBytes = img.BytePerPixel;
            Bitmap bmp = new Bitmap(intWidth, img.ImageHeight, PixelFormat.Format24bppRgb);
            BitmapData data = bmp.LockBits(new Rectangle(0, 0, intWidth, img.ImageHeight), ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb);
            byte[] row = new byte[intWidth * 3];
            for (int y = 0; y < img.ImageHeight; y++)
            {
                for (int i = 0; i < row.Length; i++)
                {
                    // グレイは 1 バイトを B,G,R に、カラーはそのまま
                    row[i] = img.Pixels[(y * intWidth + i / 3) * intBytes + (intBytes == 3 ? i % 3 : 0)];
                }
                Marshal.Copy(row, 0, data.Scan0 + y * data.Stride, row.Length);
            }
            bmp.UnlockBits(data);
            if (m_bmpImage != null)
            {
                m_bmpImage.Dispose();
            }
            m_bmpImage = bmp;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (m_bmpImage != null)
            {
                e.Graphics.DrawImageUnscaled(m_bmpImage, 0, 0);
            }
            base.OnPaint(e);
        }
    }
}
