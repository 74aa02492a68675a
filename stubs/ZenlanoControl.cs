// 代替（スタブ）: Zenlano ActiveX コントロール群の共通部分。
// 本物のコントロールは入手できないため、デザイナが使う OcxState と ISupportInitialize、
// エラー報告 GetErrReport だけを持つ Control で置き換える。表示以外は実行時に見えない。
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace ZenlanoStubs
{
    public class AxZenlanoControl : Control, ISupportInitialize
    {
        protected int m_intErrCode = 0;     // 最後の処理のエラーコード（0: エラー無し）

        public AxZenlanoControl(bool blnVisible = false)
        {
            Visible = blnVisible;
        }

        /// <summary>
        /// In this stub OcxState is only stored and never applied, unlike AxHost, whose OcxState
        /// setter restores the control's saved properties.
        /// </summary>
        public AxHost.State OcxState { get; set; }

        public void BeginInit() { }

        public void EndInit() { }

        /// ------------------------------------------------
        /// <summary>
        ///     最後の処理のエラーコードを返します。 </summary>
        /// ------------------------------------------------
        public void GetErrReport(ref int iRet)
        {
            iRet = m_intErrCode;
        }

        /// ------------------------------------------------
        /// <summary>
        ///     エラーコードを記録して COMException を投げます。 </summary>
        /// ------------------------------------------------
        protected void Fail(int intCode, string strMessage)
        {
            m_intErrCode = intCode;
            throw new COMException(strMessage, intCode);
        }
    }
}
