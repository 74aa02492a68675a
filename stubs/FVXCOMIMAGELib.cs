// 代替（スタブ）: Zenlano の画像オブジェクト（AxFVXCOMIMAGELib.AxZenlanoImage）。
// 画素バッファを持ち、種類・幅・高さ・ビット数のどれかを設定すると黒い画像を確保し直す。
using System;
using FVXCOMIMAGELib;

namespace FVXCOMIMAGELib
{
    public enum FVXIMAGE_IMAGE_TYPE
    {
        FVXIMAGE_TYPE_MONO = 0,     // グレイ
        FVXIMAGE_TYPE_COLOR = 1     // カラー（B,G,R）
    }
}

namespace AxFVXCOMIMAGELib
{
    public class AxZenlanoImage : ZenlanoStubs.AxZenlanoControl
    {
        private FVXIMAGE_IMAGE_TYPE m_ImageType = FVXIMAGE_IMAGE_TYPE.FVXIMAGE_TYPE_MONO;
        private int m_intWidth = 512;
        private int m_intHeight = 480;
        private int m_intBitPerPixel = 8;

        /// <summary>
        ///     画素（上の行から。グレイは 1 画素 1 バイト、カラーは B,G,R の 3 バイト） </summary>
        public byte[] Pixels;

        public AxZenlanoImage()
        {
            Allocate();
        }

        public FVXIMAGE_IMAGE_TYPE ImageType
        {
            get { return m_ImageType; }
            set { m_ImageType = value; Allocate(); }
        }

        public int ImageWidth
        {
            get { return m_intWidth; }
            set { m_intWidth = value; Allocate(); }
        }

        public int ImageHeight
        {
            get { return m_intHeight; }
            set { m_intHeight = value; Allocate(); }
        }

        public int BitPerPixel
        {
            get { return m_intBitPerPixel; }
            set { m_intBitPerPixel = value; Allocate(); }
        }

        /// <summary>
        ///     1 画素のバイト数 </summary>
        public int BytePerPixel
        {
            get { return Math.Max(1, m_intBitPerPixel / 8); }
        }

        private void Allocate()
        {
            Pixels = new byte[m_intWidth * m_intHeight * BytePerPixel];
        }

        public void ClearImage()
        {
            Array.Clear(Pixels, 0, Pixels.Length);
        }

        public object GetOcx()
        {
            return this;
        }
    }
}
