/*
 * Runs frmMain as a user would and answers the dialogs it opens. Answers wait in a queue in the
 * order their dialogs are expected. A Windows Forms timer checks every 30 ms whether the last open
 * form is the one the next answer is for. A dialog opened during a click is therefore answered as
 * soon as a message loop runs that timer. Private fields of framework forms are read by reflection
 * to record message text and fill in file dialogs. The tests share Application.OpenForms, so
 * parallel runs are turned off for the assembly.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AxFVXCOMIMAGELib;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace AutoBin.Tests
{
    /// ------------------------------------------------
    /// <summary>
    ///     利用者の代わりに frmMain を起動して操作し、開いたダイアログに答えます。 </summary>
    /// ------------------------------------------------
    public class Ui : IDisposable
    {
        public readonly frmMain Main = new frmMain();
        public readonly List<string> Messages = new List<string>();     // 表示されたメッセージ（キャプション: 本文）
        /// <summary>
        /// Each entry returns true only when it recognised and answered the form. A false result
        /// leaves it at the head, so answers are used strictly in order.
        /// </summary>
        private readonly Queue<Func<Form, bool>> m_answers = new Queue<Func<Form, bool>>();
        private readonly Timer m_timer = new Timer();

        /// <summary>
        ///     起動: 使用許諾に答え、ビデオ設定ファイル strConf で OK（null ならカメラを使用しない）。
        ///     blnMessage なら続くメッセージボックスを閉じます。 </summary>
        public Ui(string strConf, bool blnAgree = true, bool blnMessage = false)
        {
            m_timer.Interval = 30;
            m_timer.Tick += (s, e) =>
            {
                // Only the last open form, taken as the one in front, is offered; an answer for
                // any other form waits.
                Form frm = Application.OpenForms.Cast<Form>().LastOrDefault();
                if (frm != null && m_answers.Count > 0 && m_answers.Peek()(frm))
                {
                    m_answers.Dequeue();
                }
            };
            m_timer.Start();
            Answer("frmLicense", frm => Find<Button>(frm, blnAgree ? "btnAgree" : "btnDisagree").PerformClick());
            Answer("frmSelectvideoConfFile", frm =>
            {
                // A null strConf means no camera: the box is checked and the path is left empty.
                Find<CheckBox>(frm, "chkNotUseCamera").Checked = strConf == null;
                Find<TextBox>(frm, "txtVideoConfFile").Text = strConf ?? "";
                Find<Button>(frm, "btnOK").PerformClick();
            });
            if (blnMessage)
            {
                AnswerMessage();
            }
            // The answers are queued before Show, so dialogs that open while the form is shown
            // already find them.
            Main.Show();
            // Lets pending messages run, so start-up finishes before the test goes on.
            Application.DoEvents();
        }

        /// <summary>
        ///     名前（フォーム名またはクラス名）が合うフォームが開いたら act で答えます。 </summary>
        public void Answer(string strForm, Action<Form> act)
        {
            m_answers.Enqueue(frm =>
            {
                // Accepts the designer Name or the class name. The message-box and file-dialog
                // answers below match by class name.
                if (frm.Name != strForm && frm.GetType().Name != strForm)
                {
                    return false;
                }
                act(frm);
                return true;
            });
        }

        /// <summary>
        ///     メッセージボックスを記録して閉じます。 </summary>
        public void AnswerMessage()
        {
            Answer("MessageBoxForm", frm =>
            {
                // Recorded as caption: text, with the body read from the private msgbox_text
                // field.
                Messages.Add(frm.Text + ": " + Field(frm, "msgbox_text"));
                frm.Close();
            });
        }

        /// <summary>
        ///     ファイルダイアログにパスを入力して開く／保存します。 </summary>
        public void AnswerFile(string strPath)
        {
            Answer("DialogForm", frm =>
            {
                // The private owner field holds the file dialog, whose own private combo box and
                // button take the path and confirm it.
                object dialog = Field(frm, "owner");
                ((ComboBox)Field(dialog, "fileNameComboBox")).Text = strPath;
                ((Button)Field(dialog, "openSaveButton")).PerformClick();
            });
        }

        public T Get<T>(string strName) where T : Control
        {
            return Find<T>(Main, strName);
        }

        public void Click(string strButton)
        {
            Get<Button>(strButton).PerformClick();
            Application.DoEvents();
            // Every queued answer must have been used by the end of the click; a leftover one
            // would answer some later dialog.
            Xunit.Assert.Empty(m_answers);     // 答えを用意したダイアログは全て開いた
        }

        /// <summary>
        ///     axZenlanoDisplayEx1 に表示されている (x, y) の濃度 </summary>
        public int Shown(int x, int y)
        {
            Control display = Get<Control>("axZenlanoDisplayEx1");
            using (Bitmap bmp = new Bitmap(display.Width, display.Height))
            {
                display.DrawToBitmap(bmp, new Rectangle(0, 0, bmp.Width, bmp.Height));
                // Draws the display and reads the red channel at control coordinates, taken as the
                // gray level.
                return bmp.GetPixel(x, y).R;
            }
        }

        /// <summary>
        ///     画像オブジェクトを w x h のグレイ 8bit にして pixel(x, y) で埋めます。 </summary>
        public AxZenlanoImage Image(string strName, int w, int h, Func<int, int, int> pixel)
        {
            AxZenlanoImage img = Get<AxZenlanoImage>(strName);
            img.ImageWidth = w;
            img.ImageHeight = h;
            // Fills row-major with i = y * w + x, so for w = 64 the point (62, 2) is index 190.
            for (int i = 0; i < w * h; i++)
            {
                img.Pixels[i] = (byte)pixel(i % w, i / w);
            }
            return img;
        }

        /// <summary>
        ///     利用者の操作として、コントロールのイベント（OnKeyPress など）を起こします。 </summary>
        public static void Raise(Control ctl, string strMethod, EventArgs e)
        {
            // Calls the protected On... method, so the control's handlers run as they would for a
            // real event.
            typeof(Control).GetMethod(strMethod, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(ctl, new object[] { e });
        }

        public static string TempFile(string strName)
        {
            return Path.Combine(Path.GetTempPath(), "AutoBin.Tests." + strName);
        }

        private static T Find<T>(Control parent, string strName) where T : Control
        {
            // Searches all nested controls and takes the first match; a missing name throws
            // IndexOutOfRangeException.
            return (T)parent.Controls.Find(strName, true)[0];
        }

        private static object Field(object obj, string strName)
        {
            Type type = obj.GetType();
            // Climbs the base classes until one declares the field. A name that none declares runs
            // past object and fails with a null reference.
            while (type.GetField(strName, BindingFlags.NonPublic | BindingFlags.Instance) == null)
            {
                type = type.BaseType;
            }
            return type.GetField(strName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(obj);
        }

        public void Dispose()
        {
            // Stops the timer first, so no answer runs against forms that are closing.
            m_timer.Stop();
            Main.Close();
            Main.Dispose();
        }
    }
}
