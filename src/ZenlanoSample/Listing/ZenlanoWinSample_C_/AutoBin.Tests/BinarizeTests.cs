/*
 * Drives the auto-binarize screen on a fixed 32 x 32 image and compares the result image with an
 * expected mask. Start fills the source with the pattern and the result image with zeros. Execute
 * picks a method by list index, types its parameters and presses btnExecute. Result reads the
 * result back as rows of text, so a failing assertion shows a picture. The tests cover each
 * method, a dragged processing area, and error messages that must leave the display on the source
 * image.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using AxFVXCOMIMAGELib;
using FVXCOMIMAGELib;
using Xunit;

namespace AutoBin.Tests
{
    /// ------------------------------------------------
    /// <summary>
    ///     [実行]: 8 種類の自動２値化、処理範囲、エラー報告 </summary>
    /// ------------------------------------------------
    public class BinarizeTests
    {
        // 32 x 32: 背景 50、正方形 (8..15, 8..15) が 200、右下 (24..31, 24..31) が 56
        private static bool Square(int x, int y) { return 8 <= x && x <= 15 && 8 <= y && y <= 15; }
        private static bool Patch(int x, int y) { return x >= 24 && y >= 24; }

        /// <summary>
        /// Maps each InlineData mask name to the pixels that should become 255; every other pixel
        /// should be 0.
        /// </summary>
        private static readonly Dictionary<string, Func<int, int, bool>> s_masks = new Dictionary<string, Func<int, int, bool>>
        {
            { "正方形", Square },
            { "正方形と右下", (x, y) => Square(x, y) || Patch(x, y) },
            { "正方形以外", (x, y) => !Square(x, y) },
            { "明るい縁", (x, y) => Square(x, y) && (x == 8 || x == 15 || y == 8 || y == 15) || Patch(x, y) && (x == 24 || y == 24) },
        };

        private static Ui Start()
        {
            Ui ui = new Ui(null);
            ui.Image("axZenlanoImage1", 32, 32, (x, y) => Square(x, y) ? 200 : Patch(x, y) ? 56 : 50);
            ui.Image("axZenlanoImage2", 32, 32, (x, y) => 0);
            return ui;
        }

        /// <summary>
        ///     手法を選び、パラメータを入力して [実行] </summary>
        private static void Execute(Ui ui, int intMethod, params string[] values)
        {
            ui.Get<ComboBox>("cmbAutoBin").SelectedIndex = intMethod;
            for (int n = 0; n < values.Length; n++)
            {
                // Only the first values.Length fields are typed, and the rest keep what choosing
                // the method put in them. For method 7 that is 10, 10 and 30 in fields 3 to 5.
                ui.Get<TextBox>("txtParam" + (n + 1)).Text = values[n];
            }
            ui.Click("btnExecute");
        }

        private static string Mask(Func<int, int, int> pixel)
        {
            // Draws one text row per y, with '#' for 255, '.' for 0 and '?' for any other level,
            // so Assert.Equal shows where two images differ.
            return string.Join("\n", Enumerable.Range(0, 32).Select(y =>
                new string(Enumerable.Range(0, 32).Select(x => pixel(x, y) == 255 ? '#' : pixel(x, y) == 0 ? '.' : '?').ToArray())));
        }

        private static string Result(Ui ui)
        {
            AxZenlanoImage img = ui.Get<AxZenlanoImage>("axZenlanoImage2");
            return Mask((x, y) => img.Pixels[y * 32 + x]);
        }

        /// <summary>
        /// Threshold 55 passes 56 and 200 but not 50. 5 % of 1024 pixels is 51.2, which is nearest
        /// the square's 64 pixels (128 with the patch, 0 with none). The range 50..56 keeps every
        /// pixel except the square. In a 3 x 3 neighbourhood, only the square's border and the
        /// patch's top row and left column meet darker background. With the image split 4 x 4, the
        /// patch mean 56 lies 6 from the background 50. That is within the default 10 in field 3,
        /// but not within 5.
        /// </summary>
        [Theory]
        [InlineData("正方形と右下", 0, "55")]                  // 固定２値化
        [InlineData("正方形", 1)]                             // 判別分析法: 56 は背景側
        [InlineData("正方形", 2, "5")]                        // Pタイル法: 64 画素が 5% に最も近い
        [InlineData("正方形", 3, "10")]                       // ラプラシアンヒストグラム
        [InlineData("正方形", 4)]                             // 一次微分ヒストグラム
        [InlineData("正方形以外", 5, "50", "56")]             // 最小値・最大値範囲内
        [InlineData("明るい縁", 6, "3")]                      // 局所領域平均値
        [InlineData("正方形と右下", 7, "2", "2")]             // 分割領域閾値: 右下を含むブロックも分離度 100%
        [InlineData("正方形", 7, "4", "4")]                   // 分割領域閾値: 一様な右下は背景に合う
        [InlineData("正方形と右下", 7, "4", "4", "5")]        // 分割領域閾値: 平均値が合わない右下は 255
        public void Each_method_gives_its_mask(string strMask, int intMethod, params string[] values)
        {
            using (Ui ui = Start())
            {
                Execute(ui, intMethod, values);
                Assert.Equal(Mask((x, y) => s_masks[strMask](x, y) ? 255 : 0), Result(ui));
                // After execution the display must show the result. (8, 8) is a square corner,
                // which is 255 in every mask except 正方形以外.
                Assert.Equal(s_masks[strMask](8, 8) ? 255 : 0, ui.Shown(8, 8));
                Assert.Matches(@"^\d+\.\d\dms$", ui.Get<TextBox>("txtExecuteTime").Text);
            }
        }

        [Fact]
        public void The_dragged_area_is_processed_and_Cancel_keeps_it()
        {
            using (Ui ui = Start())
            {
                // Dragging from (11, 11) up to (4, 4) must give the area 4..11 on both axes.
                // Within that area, only the square's part 8..11 passes threshold 55.
                Drag(ui, 11, 11, 4, 4, "btnOK");      // 右下から左上へ
                Execute(ui, 0, "55");
                string strExpected = Mask((x, y) => Square(x, y) && x <= 11 && y <= 11 ? 255 : 0);
                Assert.Equal(strExpected, Result(ui));

                Drag(ui, 0, 0, 31, 31, "btnCancel");
                Execute(ui, 0, "55");
                Assert.Equal(strExpected, Result(ui));
            }
        }

        private static void Drag(Ui ui, int x0, int y0, int x1, int y1, string strButton)
        {
            // The answer is queued before btnExeRegion is clicked, because frmROI opens during
            // that click and is answered from Ui's timer.
            ui.Answer("frmROI", frm =>
            {
                Control display = frm.Controls.Find("displayROI", true)[0];
                Ui.Raise(display, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, x0, y0, 0));
                Ui.Raise(display, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, x1, y1, 0));
                Ui.Raise(display, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, x1, y1, 0));
                frm.Controls.Find(strButton, true).OfType<Button>().First().PerformClick();
            });
            ui.Click("btnExeRegion");
        }

        [Fact]
        public void Errors_are_reported_and_leave_the_display()
        {
            using (Ui ui = Start())
            {
                // Clear comes first so that the display shows the source, whose (0, 0) is the
                // background 50; each failed run must leave it there.
                ui.Click("btnClear");
                Action<string, int, string[]> expect = (strMessage, intMethod, values) =>
                {
                    ui.AnswerMessage();
                    Execute(ui, intMethod, values);
                    Assert.Equal(strMessage, ui.Messages.Last());
                    Assert.Equal(50, ui.Shown(0, 0));
                };
                expect("パラメータエラー: 閾値は 0～255 の間で指定して下さい", 0, new[] { "256" });
                expect("パラメータエラー: 局所領域サイズは 3以上の奇数を指定して下さい", 6, new[] { "4" });
                // 33 passes the odd, 3-or-more rule but is larger than the 32 x 32 image. It comes
                // back as an error number, not a field message.
                expect("error: パラメータが違います。err_no = 1505", 6, new[] { "33" });

                AxZenlanoImage img2 = ui.Get<AxZenlanoImage>("axZenlanoImage2");
                img2.ImageHeight = 31;
                expect("error: 検査対象イメージと結果格納イメージは、同一サイズでなければなりません。err_no = 1532", 1, new string[0]);
                // The type error is expected even though the heights still differ (32 and 31).
                img2.ImageType = FVXIMAGE_IMAGE_TYPE.FVXIMAGE_TYPE_COLOR;
                expect("error: イメージの種類が違います。err_no = 1550", 1, new string[0]);
                ui.Image("axZenlanoImage1", 48, 32, (x, y) => 50);
                // Both images become 48 x 32 mono, so only the width, which is not a multiple of
                // 32, is wrong.
                ui.Image("axZenlanoImage2", 48, 32, (x, y) => 0).ImageType = FVXIMAGE_IMAGE_TYPE.FVXIMAGE_TYPE_MONO;
                expect("error: 検査対象イメージのＸサイズは、32の倍数でなければなりません。err_no = 1531", 1, new string[0]);
            }
        }
    }
}
