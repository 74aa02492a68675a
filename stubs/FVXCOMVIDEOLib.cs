// 代替（スタンドイン）: カメラとフレームグラバの Zenlano ビデオコントロール。
// この環境にはカメラが無いため、ビデオ設定ファイルがあればデバイスを開いたものとし、
// 取込みのたびに位置の変わる合成画像（グレイのグラデーションに明るい円）を作る。
using System.IO;
using AxFVXCOMIMAGELib;
using FVXCOMIMAGELib;

namespace AxFVXCOMVIDEOLib
{
    public class AxZenlanoVideo : ZenlanoStubs.AxZenlanoControl
    {
        private bool m_blnOpened = false;   // デバイスの状態（True: Open 中）
        private int m_intGrabCount = 0;     // 取込み回数

        public string VideoConfFile { get; set; }

        public void OpenDevice()
        {
            if (string.IsNullOrEmpty(VideoConfFile) || !File.Exists(VideoConfFile))
            {
                Fail(1201, "ビデオ設定ファイルがありません");
            }
            m_blnOpened = true;
            m_intErrCode = 0;
        }

        public void CloseDevice()
        {
            m_blnOpened = false;
        }

        /// <summary>
        ///     画像をカメラのフレーム（512 x 480 グレイ 8bit）に合わせます。 </summary>
        public void ChangeImageSize(object objImage)
        {
            AxZenlanoImage img = (AxZenlanoImage)objImage;
            img.BitPerPixel = 8;
            img.ImageType = FVXIMAGE_IMAGE_TYPE.FVXIMAGE_TYPE_MONO;
            img.ImageWidth = 512;
            img.ImageHeight = 480;
        }

        /// <summary>
        ///     1 フレーム取り込みます。 </summary>
        public void GrabSync(object objImage)
        {
            if (!m_blnOpened)
            {
                Fail(1202, "デバイスが開いていません");
            }
            AxZenlanoImage img = (AxZenlanoImage)objImage;
            int intWidth = img.ImageWidth;
            int intCx = 80 + (m_intGrabCount * 40) % (intWidth - 160);
            int intCy = img.ImageHeight / 2;
            for (int y = 0; y < img.ImageHeight; y++)
            {
                for (int x = 0; x < intWidth; x++)
                {
                    bool blnDisc = (x - intCx) * (x - intCx) + (y - intCy) * (y - intCy) < 60 * 60;
                    img.Pixels[y * intWidth + x] = (byte)(blnDisc ? 230 : 30 + x * 90 / intWidth);
                }
            }
            m_intGrabCount++;
            m_intErrCode = 0;
        }
    }
}
