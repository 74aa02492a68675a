// 代替（スタブ）: Zenlano の処理時間計測コントロール。
using System.Diagnostics;

namespace AxFVXCOMPERFORMANCECOUNTERLib
{
    public class AxZenlanoPerformanceCounter : ZenlanoStubs.AxZenlanoControl
    {
        private Stopwatch m_Watch = new Stopwatch();

        public void StartCount()
        {
            m_Watch.Restart();
        }

        /// <summary>
        ///     StartCount からの経過時間（ms） </summary>
        public void StopCount(ref double dblMs)
        {
            m_Watch.Stop();
            dblMs = m_Watch.Elapsed.TotalMilliseconds;
        }
    }
}
