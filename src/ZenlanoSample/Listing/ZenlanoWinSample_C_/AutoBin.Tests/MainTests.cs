/*
 * Starts the whole program through Ui in different ways and checks the jobs around binarization.
 * These are the license and camera choice at start-up, grabbing frames, saving and loading images,
 * what the display shows, and how the parameter fields follow the chosen method. Each test builds
 * its own Ui, and disposing it closes the main form.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using AxFVXCOMIMAGELib;
using AxFVXCOMVIDEOLib;
using Xunit;

namespace AutoBin.Tests
{
    /// ------------------------------------------------
    /// <summary>
    ///     起動・カメラ・画像ファイル・表示・パラメータ入力の各ジョブ </summary>
    /// ------------------------------------------------
    public class MainTests
    {
        /// <summary>
        /// Returns a temporary video configuration file that holds the text camera, rewritten on
        /// every call.
        /// </summary>
        private static string VideoConf()
        {
            string strPath = Ui.TempFile("video.conf");
            File.WriteAllText(strPath, "camera");
            return strPath;
        }

        [Fact]
        public void Disagreeing_to_the_license_ends_the_program()
        {
            // Answering btnDisagree must end the program before any form becomes visible.
            using (Ui ui = new Ui(VideoConf(), false))
            {
                Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f.Visible);
            }
        }

        [Fact]
        public void Camera_shows_its_first_frame_and_Grab_a_new_one_and_closing_closes_it()
        {
            AxZenlanoImage img;
            AxZenlanoVideo video;
            using (Ui ui = new Ui(VideoConf()))
            {
                img = ui.Get<AxZenlanoImage>("axZenlanoImage1");
                video = ui.Get<AxZenlanoVideo>("axZenlanoVideo1");
                // With the camera open, btnGrab is enabled and the first frame is 512 x 480. The
                // display point (200, 240) must show pixel 240 * 512 + 200.
                Assert.True(ui.Get<Button>("btnGrab").Enabled);
                Assert.Equal(new[] { 512, 480 }, new[] { img.ImageWidth, img.ImageHeight });
                // Cloned so that the first frame stays as it was, whatever Pixels returns after
                // the grab.
                byte[] first = (byte[])img.Pixels.Clone();
                Assert.Equal(first[240 * 512 + 200], ui.Shown(200, 240));
                // A spread above 0 shows a real frame rather than a blank image.
                Assert.NotEqual(0, first.Max() - first.Min());

                ui.Click("btnGrab");
                Assert.NotEqual(first, img.Pixels);
                // Takes the first pixel that changed and expects its new level on the display at
                // (i % 512, i / 512).
                int i = Enumerable.Range(0, first.Length).First(n => first[n] != img.Pixels[n]);
                Assert.Equal(img.Pixels[i], ui.Shown(i % 512, i / 512));
            }
            // フォームを閉じるとカメラも閉じる
            Assert.Throws<COMException>(() => video.GrabSync(img));
        }

        [Theory]
        [InlineData("")]    // 開けないビデオ設定ファイル
        [InlineData(null)]  // カメラを使用しない
        public void Without_a_camera_the_program_runs_on_files(string strConf)
        {
            // A message box is expected, and answered, only in the "" case, where a file is named
            // that cannot be opened.
            using (Ui ui = new Ui(strConf, true, strConf != null))
            {
                Assert.False(ui.Get<Button>("btnGrab").Enabled);
                Assert.Equal(strConf == null ? new string[0] : new[] { ": ビデオデバイスのオープンに失敗しました｡ ErrCode= 1201\r\n画像ファイルのみの利用になります。" }, ui.Messages);
            }
        }

        [Fact]
        public void A_saved_image_loads_back_the_same_and_Clear_shows_it_again()
        {
            using (Ui ui = new Ui(null))
            {
                // The levels x * 4 + y reach at most 63 * 4 + 2 = 254, so each fits in a byte, and
                // (62, 2) is 250.
                AxZenlanoImage img = ui.Image("axZenlanoImage1", 64, 3, (x, y) => x * 4 + y);
                byte[] saved = (byte[])img.Pixels.Clone();
                string strPath = Ui.TempFile("gray.bmp");
                // Removing any earlier file means the load below can only read what this save
                // wrote.
                File.Delete(strPath);
                ui.AnswerFile(strPath);
                ui.Click("btnSaveImage");

                // A 32 x 32 blank image goes in between, so the size and levels checked next must
                // come from the file.
                ui.Image("axZenlanoImage1", 32, 32, (x, y) => 0);
                ui.AnswerFile(strPath);
                ui.Click("btnLoadImage");
                Assert.Equal(new[] { 64, 3 }, new[] { img.ImageWidth, img.ImageHeight });
                Assert.Equal(saved, img.Pixels);
                Assert.Equal(62 * 4 + 2, ui.Shown(62, 2));

                // 実行で結果画像を表示し、クリアで取込画像に戻す
                ui.Image("axZenlanoImage2", 64, 3, (x, y) => 0);
                // With the starting method and its threshold 128 (see the next test), 250 becomes
                // 255.
                ui.Click("btnExecute");
                Assert.Equal(255, ui.Shown(62, 2));
                ui.Click("btnClear");
                Assert.Equal(62 * 4 + 2, ui.Shown(62, 2));
            }
        }

        [Fact]
        public void A_colour_bitmap_is_refused_with_a_warning()
        {
            string strPath = Ui.TempFile("colour.bmp");
            using (Bitmap bmp = new Bitmap(40, 20, PixelFormat.Format24bppRgb))
            {
                bmp.Save(strPath, ImageFormat.Bmp);
            }
            using (Ui ui = new Ui(null))
            {
                ui.AnswerFile(strPath);
                // The refusal comes in a message box, which is answered and recorded here.
                ui.AnswerMessage();
                ui.Click("btnLoadImage");
                Assert.Equal(new[] { "error: 8bitグレイの画像ではありません｡" }, ui.Messages);
                AxZenlanoImage img = ui.Get<AxZenlanoImage>("axZenlanoImage1");
                // The image keeps the 512 x 480, 8-bit size it has at a start without a camera.
                Assert.Equal(new[] { 512, 480, 8 }, new[] { img.ImageWidth, img.ImageHeight, img.BitPerPixel });
            }
        }

        [Fact]
        public void Choosing_a_method_sets_the_labels_defaults_and_fields()
        {
            using (Ui ui = new Ui(null))
            {
                ComboBox cmb = ui.Get<ComboBox>("cmbAutoBin");
                Assert.Equal(8, cmb.Items.Count);
                Assert.Equal("閾値", ui.Get<Label>("labelParm1").Text);
                Assert.Equal("128", ui.Get<TextBox>("txtParam1").Text);

                // Method 7 uses all five fields. Method 1 uses none, so its first label and field
                // are hidden.
                cmb.SelectedIndex = 7;
                string[] labels = Enumerable.Range(1, 5).Select(n => ui.Get<Label>("labelParm" + n).Text).ToArray();
                string[] texts = Enumerable.Range(1, 5).Select(n => ui.Get<TextBox>("txtParam" + n).Text).ToArray();
                Assert.Equal(new[] { "横分割数", "縦分割数", "MatchAve", "MatchStddev", "背景分離度" }, labels);
                Assert.Equal(new[] { "10", "10", "10", "10", "30" }, texts);
                Assert.True(ui.Get<TextBox>("txtParam5").Visible);

                cmb.SelectedIndex = 1;
                Assert.False(ui.Get<TextBox>("txtParam1").Visible);
                Assert.False(ui.Get<Label>("labelParm1").Visible);
            }
        }

        [Fact]
        public void Parameter_fields_take_digits_and_Backspace_only()
        {
            using (Ui ui = new Ui(null))
            {
                for (int n = 1; n <= 5; n++)
                {
                    TextBox txt = ui.Get<TextBox>("txtParam" + n);
                    // Types a digit, Backspace, a letter, a minus and a point. Handled set to true
                    // means the field refused that key.
                    bool[] refused = "7\ba-.".Select(c =>
                    {
                        KeyPressEventArgs e = new KeyPressEventArgs(c);
                        Ui.Raise(txt, "OnKeyPress", e);
                        return e.Handled;
                    }).ToArray();
                    Assert.Equal(new[] { false, false, true, true, true }, refused);
                }
            }
        }
    }
}
