// 代替（スタブ）: Zenlano の変化領域検知（ChangeImage）コントロールとそのタイプライブラリ。
// Interop.AlviBex.cs が使うイベントインターフェイスと、イベントプロバイダの残りの部分、
// frmMain が呼ぶ 8 種類の自動２値化を持つ。
using System;
using System.Runtime.InteropServices;
using AxFVXCOMIMAGELib;
using FVXCOMIMAGELib;

namespace AlviBex
{
    public interface _IZenlanoChangeImageEvents { }

    public interface _IZenlanoChangeImageEvents_Event { }

    internal sealed partial class _IZenlanoChangeImageEvents_EventProvider
    {
        /// <summary>
        ///     各シンクの接続を解除します。 </summary>
        public void Finalize()
        {
            if (m_ConnectionPoint != null)
            {
                foreach (_IZenlanoChangeImageEvents_SinkHelper sink in m_aEventSinkHelpers)
                {
                    m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                }
            }
        }
    }
}

namespace AxAlviBex
{
    public class AxZenlanoChangeImage : ZenlanoStubs.AxZenlanoControl
    {
        private int m_intXs = -1, m_intYs = -1, m_intXe = -1, m_intYe = -1;  // 処理範囲（全て -1: 画像全体）
        private int m_x0, m_y0, m_x1, m_y1;     // 処理中の範囲（両端を含む）
        private int m_intWidth;                 // 処理中の画像の幅
        private byte[] m_src, m_dst;            // 処理中の比較対象画像と結果格納画像

        public void SetInspectArea(FVDATASLib.FvRectangle rect)
        {
            m_intXs = (int)rect.xs;
            m_intYs = (int)rect.ys;
            m_intXe = (int)rect.xe;
            m_intYe = (int)rect.ye;
        }

        /// <summary>
        ///     固定２値化: 閾値以上 </summary>
        public void FixedLevel(object src, object dst, int intThreshold)
        {
            Begin(src, dst);
            Check(0 <= intThreshold && intThreshold <= 255);
            Write((x, y) => Px(x, y) >= intThreshold);
        }

        /// <summary>
        ///     判別分析法: 処理範囲の判別分析閾値以上 </summary>
        public void Discrimination(object src, object dst)
        {
            Begin(src, dst);
            double dblSep;
            int intThreshold = Otsu(Histogram(m_x0, m_y0, m_x1, m_y1), out dblSep);
            Write((x, y) => Px(x, y) >= intThreshold);
        }

        /// <summary>
        ///     Pタイル法: 閾値以上の画素が処理範囲の intPercent ％に最も近くなる閾値 </summary>
        public void Ptile(object src, object dst, int intPercent)
        {
            Begin(src, dst);
            Check(0 <= intPercent && intPercent <= 100);
            int[] hist = Histogram(m_x0, m_y0, m_x1, m_y1);
            double dblTarget = Count() * intPercent / 100.0;
            double dblBest = dblTarget;     // 閾値 256 では 0 画素
            int intThreshold = 256;
            long lngCount = 0;
            for (int t = 255; t >= 0; t--)
            {
                lngCount += hist[t];
                if (Math.Abs(lngCount - dblTarget) < dblBest)
                {
                    dblBest = Math.Abs(lngCount - dblTarget);
                    intThreshold = t;
                }
            }
            Write((x, y) => Px(x, y) >= intThreshold);
        }

        /// <summary>
        ///     ラプラシアンヒストグラム: |4p - 上 - 下 - 左 - 右| </summary>
        public void LapHist(object src, object dst, int intEdgeFactor)
        {
            Begin(src, dst);
            EdgeLevel(intEdgeFactor, (x, y) => Math.Abs(4 * Px(x, y) - Near(x, y - 1) - Near(x, y + 1) - Near(x - 1, y) - Near(x + 1, y)));
        }

        /// <summary>
        ///     一次微分ヒストグラム: |dx| + |dy| </summary>
        public void GradHist(object src, object dst, int intEdgeFactor)
        {
            Begin(src, dst);
            EdgeLevel(intEdgeFactor, (x, y) => Math.Abs(Near(x + 1, y) - Near(x - 1, y)) + Math.Abs(Near(x, y + 1) - Near(x, y - 1)));
        }

        /// <summary>
        ///     最小値・最大値範囲内 </summary>
        public void MinMaxLevel(object src, object dst, int intMin, int intMax)
        {
            Begin(src, dst);
            Check(0 <= intMin && intMin <= intMax && intMax <= 255);
            Write((x, y) => intMin <= Px(x, y) && Px(x, y) <= intMax);
        }

        /// <summary>
        ///     局所領域平均値: 処理範囲内の n x n 近傍の平均より明るい画素 </summary>
        public void ShiftAve(object src, object dst, int intSize)
        {
            Begin(src, dst);
            Check(intSize >= 3 && intSize % 2 == 1 && intSize <= m_x1 - m_x0 + 1 && intSize <= m_y1 - m_y0 + 1);
            // 処理範囲の積分画像
            int intW = m_x1 - m_x0 + 2;
            long[] sum = new long[intW * (m_y1 - m_y0 + 2)];
            for (int y = m_y0; y <= m_y1; y++)
            {
                for (int x = m_x0; x <= m_x1; x++)
                {
                    int i = (y - m_y0 + 1) * intW + x - m_x0 + 1;
                    sum[i] = Px(x, y) + sum[i - 1] + sum[i - intW] - sum[i - intW - 1];
                }
            }
            int r = intSize / 2;
            Write((x, y) =>
            {
                int xa = Math.Max(x - r, m_x0) - m_x0, xb = Math.Min(x + r, m_x1) - m_x0 + 1;
                int ya = Math.Max(y - r, m_y0) - m_y0, yb = Math.Min(y + r, m_y1) - m_y0 + 1;
                long lngSum = sum[yb * intW + xb] - sum[ya * intW + xb] - sum[yb * intW + xa] + sum[ya * intW + xa];
                return (long)Px(x, y) * (xb - xa) * (yb - ya) > lngSum;
            });
        }

        /// <summary>
        ///     分割領域閾値: ブロックごとに分離度が intSep ％以上なら自身の判別分析閾値で、
        ///     それ以外は背景と平均値・標準偏差が合えば 0、合わなければ 255 </summary>
        public void PartDivid(object src, object dst, int intDivX, int intDivY, int intAve, int intStdDev, int intSep)
        {
            Begin(src, dst);
            int intW = m_x1 - m_x0 + 1, intH = m_y1 - m_y0 + 1;
            Check(1 <= intDivX && intDivX <= intW && 1 <= intDivY && intDivY <= intH
                && 0 <= intAve && intAve <= 255 && 0 <= intStdDev && intStdDev <= 255 && 0 <= intSep && intSep <= 100);
            // 背景の平均値: 処理範囲の判別分析閾値より暗い画素の平均
            double dblSep;
            int[] hist = Histogram(m_x0, m_y0, m_x1, m_y1);
            int intAreaThreshold = Otsu(hist, out dblSep);
            long lngN = 0, lngSum = 0;
            for (int i = 0; i < intAreaThreshold && i < 256; i++)
            {
                lngN += hist[i];
                lngSum += (long)i * hist[i];
            }
            double dblBackAve = (double)lngSum / lngN;

            int[] level = new int[m_src.Length];   // 画素ごとの閾値
            for (int by = 0; by < intDivY; by++)
            {
                for (int bx = 0; bx < intDivX; bx++)
                {
                    int xs = m_x0 + bx * intW / intDivX, xe = m_x0 + (bx + 1) * intW / intDivX - 1;
                    int ys = m_y0 + by * intH / intDivY, ye = m_y0 + (by + 1) * intH / intDivY - 1;
                    int[] h = Histogram(xs, ys, xe, ye);
                    int t = Otsu(h, out dblSep);
                    if (dblSep < intSep)
                    {
                        double n, s, s2;
                        Moments(h, out n, out s, out s2);
                        double dblAve = s / n;
                        double dblStdDev = Math.Sqrt(Math.Max(0, s2 / n - dblAve * dblAve));
                        // 背景なら全て 0、そうでなければ全て 255
                        t = Math.Abs(dblAve - dblBackAve) <= intAve && dblStdDev <= intStdDev ? 256 : 0;
                    }
                    for (int y = ys; y <= ye; y++)
                    {
                        for (int x = xs; x <= xe; x++)
                        {
                            level[y * m_intWidth + x] = t;
                        }
                    }
                }
            }
            Write((x, y) => Px(x, y) >= level[y * m_intWidth + x]);
        }

        // ------------------------------------------------
        //       共通処理
        // ------------------------------------------------

        /// <summary>
        ///     画像と処理範囲を調べ、処理の準備をします。 </summary>
        private void Begin(object src, object dst)
        {
            if (src == null || dst == null)
            {
                Fail(1507, "引数にNULLが指定されています");
            }
            AxZenlanoImage imgSrc = src as AxZenlanoImage;
            AxZenlanoImage imgDst = dst as AxZenlanoImage;
            if (imgSrc == null || imgDst == null)
            {
                Fail(1506, "引数の型が違います");
            }
            if (imgSrc == imgDst)
            {
                Fail(1551, "同一のオブジェクトが指定されています");
            }
            if (!IsMono8(imgSrc) || !IsMono8(imgDst))
            {
                Fail(1550, "イメージの種類が違います");
            }
            if (imgSrc.ImageWidth != imgDst.ImageWidth || imgSrc.ImageHeight != imgDst.ImageHeight)
            {
                Fail(1532, "同一サイズでなければなりません");
            }
            if (imgSrc.ImageWidth % 32 != 0)
            {
                Fail(1531, "Ｘサイズは32の倍数でなければなりません");
            }
            bool blnWhole = m_intXs == -1 && m_intYs == -1 && m_intXe == -1 && m_intYe == -1;
            m_x0 = blnWhole ? 0 : m_intXs;
            m_y0 = blnWhole ? 0 : m_intYs;
            m_x1 = blnWhole ? imgSrc.ImageWidth - 1 : m_intXe;
            m_y1 = blnWhole ? imgSrc.ImageHeight - 1 : m_intYe;
            if (m_x0 < 0 || m_y0 < 0 || m_x1 < m_x0 || m_y1 < m_y0 || imgSrc.ImageWidth <= m_x1 || imgSrc.ImageHeight <= m_y1)
            {
                Fail(1552, "処理範囲の指定に間違いがあります");
            }
            m_intWidth = imgSrc.ImageWidth;
            m_src = imgSrc.Pixels;
            m_dst = imgDst.Pixels;
        }

        private static bool IsMono8(AxZenlanoImage img)
        {
            return img.ImageType == FVXIMAGE_IMAGE_TYPE.FVXIMAGE_TYPE_MONO && img.BitPerPixel == 8;
        }

        private void Check(bool blnOk)
        {
            if (!blnOk)
            {
                Fail(1505, "パラメータが違います");
            }
        }

        /// <summary>
        ///     結果画像を 0 で埋め、処理範囲内で検出した画素を 255 にします。 </summary>
        private void Write(Func<int, int, bool> detect)
        {
            Array.Clear(m_dst, 0, m_dst.Length);
            for (int y = m_y0; y <= m_y1; y++)
            {
                for (int x = m_x0; x <= m_x1; x++)
                {
                    m_dst[y * m_intWidth + x] = (byte)(detect(x, y) ? 255 : 0);
                }
            }
            m_intErrCode = 0;
        }

        private int Px(int x, int y)
        {
            return m_src[y * m_intWidth + x];
        }

        /// <summary>
        ///     近傍画素（処理範囲の外は範囲の端の画素） </summary>
        private int Near(int x, int y)
        {
            return Px(Math.Min(Math.Max(x, m_x0), m_x1), Math.Min(Math.Max(y, m_y0), m_y1));
        }

        private long Count()
        {
            return (long)(m_x1 - m_x0 + 1) * (m_y1 - m_y0 + 1);
        }

        private int[] Histogram(int xs, int ys, int xe, int ye)
        {
            int[] hist = new int[256];
            for (int y = ys; y <= ye; y++)
            {
                for (int x = xs; x <= xe; x++)
                {
                    hist[Px(x, y)]++;
                }
            }
            return hist;
        }

        /// <summary>
        ///     ヒストグラムの画素数、濃度の和、濃度の二乗の和 </summary>
        private static void Moments(int[] hist, out double n, out double s, out double s2)
        {
            n = s = s2 = 0;
            for (int i = 0; i < 256; i++)
            {
                n += hist[i];
                s += (double)i * hist[i];
                s2 += (double)i * i * hist[i];
            }
        }

        /// <summary>
        ///     判別分析法の閾値（この値以上が上のクラス）と分離度（クラス間分散 / 全分散 ％）。
        ///     一様なら最大値 + 1（全て下のクラス）。 </summary>
        private static int Otsu(int[] hist, out double dblSep)
        {
            double n, s, s2;
            Moments(hist, out n, out s, out s2);
            int intThreshold = Array.FindLastIndex(hist, c => c > 0) + 1;
            double dblBest = 0, n0 = 0, s0 = 0;
            for (int t = 1; t < 256; t++)
            {
                n0 += hist[t - 1];
                s0 += (t - 1.0) * hist[t - 1];
                if (n0 == 0 || n0 == n)
                {
                    continue;
                }
                double w0 = n0 / n;
                double d = s0 / n0 - (s - s0) / (n - n0);
                double v = w0 * (1 - w0) * d * d;
                if (v > dblBest)
                {
                    dblBest = v;
                    intThreshold = t;
                }
            }
            double dblTotal = s2 / n - (s / n) * (s / n);
            dblSep = dblTotal > 0 ? dblBest / dblTotal * 100 : 0;
            return intThreshold;
        }

        /// <summary>
        ///     エッジの強い上位 intEdgeFactor ％（最低 1 画素）の平均濃度以上を検出します。 </summary>
        private void EdgeLevel(int intEdgeFactor, Func<int, int, int> edge)
        {
            Check(0 <= intEdgeFactor && intEdgeFactor <= 100);
            int[] mag = new int[Count()];
            int[] count = new int[1021];
            int i = 0;
            for (int y = m_y0; y <= m_y1; y++)
            {
                for (int x = m_x0; x <= m_x1; x++, i++)
                {
                    mag[i] = edge(x, y);
                    count[mag[i]]++;
                }
            }
            // 強い方から k 画素: 境目の強さ m は走査順で先のものから
            long k = Math.Max(1, Count() * intEdgeFactor / 100);
            long lngTaken = 0;
            int m = 1020;
            while (lngTaken + count[m] < k)
            {
                lngTaken += count[m--];
            }
            long lngRest = k - lngTaken, lngSum = 0;
            i = 0;
            for (int y = m_y0; y <= m_y1; y++)
            {
                for (int x = m_x0; x <= m_x1; x++, i++)
                {
                    if (mag[i] > m || (mag[i] == m && lngRest-- > 0))
                    {
                        lngSum += Px(x, y);
                    }
                }
            }
            double dblThreshold = (double)lngSum / k;
            Write((x, y) => Px(x, y) >= dblThreshold);
        }
    }
}
