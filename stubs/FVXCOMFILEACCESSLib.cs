// 代替（スタブ）: Zenlano の画像ファイル入出力コントロール。BMP を読み書きする。
// 8bit グレイパレットの BMP はグレイ 8bit、それ以外の BMP はカラー 24bit として読む。
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using AxFVXCOMIMAGELib;
using FVXCOMIMAGELib;

namespace AxFVXCOMFILEACCESSLib
{
    public class AxZenlanoFileAccess : ZenlanoStubs.AxZenlanoControl
    {
        public string FilePath { get; set; }

        /// ------------------------------------------------
        /// <summary>
        ///     FilePath の BMP を画像オブジェクトに、ファイルの大きさで読み込みます。 </summary>
        /// ------------------------------------------------
        public void LoadBitmap(object objImage)
        {
            AxZenlanoImage img = (AxZenlanoImage)objImage;
            try
            {
                byte[] file = File.ReadAllBytes(FilePath);
                using (Bitmap bmp = new Bitmap(new MemoryStream(file)))
                {
                    bool blnGray = BitConverter.ToUInt16(file, 28) == 8;
                    int intPalette = 14 + BitConverter.ToInt32(file, 14);
                    for (int i = intPalette; blnGray && i < BitConverter.ToInt32(file, 10); i += 4)
                    {
                        blnGray = file[i] == file[i + 1] && file[i] == file[i + 2];
                    }
                    img.BitPerPixel = blnGray ? 8 : 24;
                    img.ImageType = blnGray ? FVXIMAGE_IMAGE_TYPE.FVXIMAGE_TYPE_MONO : FVXIMAGE_IMAGE_TYPE.FVXIMAGE_TYPE_COLOR;
                    img.ImageWidth = bmp.Width;
                    img.ImageHeight = bmp.Height;
                    BitmapData data = bmp.LockBits(new Rectangle(0, 0, bmp.Width, bmp.Height), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
                    byte[] row = new byte[bmp.Width * 3];
                    int intBytes = img.BytePerPixel;
                    for (int y = 0; y < bmp.Height; y++)
                    {
                        Marshal.Copy(data.Scan0 + y * data.Stride, row, 0, row.Length);
                        for (int x = 0; x < bmp.Width; x++)
                        {
                            // グレイは B の値だけ、カラーは B,G,R をそのまま
                            for (int c = 0; c < intBytes; c++)
                            {
                                img.Pixels[(y * bmp.Width + x) * intBytes + c] = row[x * 3 + c];
                            }
                        }
                    }
                    bmp.UnlockBits(data);
                }
            }
            catch (Exception ex)
            {
                Fail(1101, "読込みに失敗しました: " + ex.Message);
            }
            m_intErrCode = 0;
        }

        /// ------------------------------------------------
        /// <summary>
        ///     画像オブジェクトを FilePath に BMP で保存します（グレイは 8bit グレイパレット）。 </summary>
        /// ------------------------------------------------
        public void SaveBitmap(object objImage)
        {
            AxZenlanoImage img = (AxZenlanoImage)objImage;
            int intBytes = img.BytePerPixel;
            int intRow = img.ImageWidth * intBytes;
            int intStride = (intRow + 3) & ~3;
            int intOffset = 54 + (intBytes == 1 ? 1024 : 0);
            try
            {
                using (BinaryWriter bw = new BinaryWriter(File.Create(FilePath)))
                {
                    // BITMAPFILEHEADER + BITMAPINFOHEADER
                    bw.Write((byte)'B');
                    bw.Write((byte)'M');
                    bw.Write(intOffset + intStride * img.ImageHeight);
                    bw.Write(0);
                    bw.Write(intOffset);
                    bw.Write(40);
                    bw.Write(img.ImageWidth);
                    bw.Write(img.ImageHeight);
                    bw.Write((short)1);
                    bw.Write((short)(intBytes * 8));
                    bw.Write(0);
                    bw.Write(intStride * img.ImageHeight);
                    bw.Write(0);
                    bw.Write(0);
                    bw.Write(intBytes == 1 ? 256 : 0);
                    bw.Write(0);
                    for (int i = 0; intBytes == 1 && i < 256; i++)
                    {
                        bw.Write(new byte[] { (byte)i, (byte)i, (byte)i, 0 });
                    }
                    // 下の行から
                    for (int y = img.ImageHeight - 1; y >= 0; y--)
                    {
                        bw.Write(img.Pixels, y * intRow, intRow);
                        bw.Write(new byte[intStride - intRow]);
                    }
                }
            }
            catch (Exception ex)
            {
                Fail(1102, "保存に失敗しました: " + ex.Message);
            }
            m_intErrCode = 0;
        }
    }
}
