using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace FlipTask.Tests
{
    /// <summary>
    /// FlipTask's jobs F2 to F14, driving the real form under Xvfb as clicks, taps and keys reach it.
    /// </summary>
    public class FormTests : IDisposable
    {
        readonly TempFolder folder = new TempFolder();
        readonly global::FlipTask.FlipTask form = Ui.FirstStart();

        public void Dispose()
        {
            form.Dispose();
            folder.Dispose();
        }

        DataRow Entry(int sid)
        {
            return Ui.Load("ObjectCube").Select("SID = " + sid)[0];
        }

        [Fact]
        public void BrowseSelectsByTapAndKeysThatWrapRound()
        {
            Assert.Equal(new[] { 1000, 1001, 1004 }, Ui.Rows(form));
            Assert.Equal(1000, Ui.Selected(form));
            Ui.Tap(form, 1);
            Assert.Equal(1001, Ui.Selected(form));
            Assert.Equal(Color.Olive, form.panelBox[form.panelBoxRows[1]].BackColor);
            Ui.Key(form, Keys.Down);
            Ui.Key(form, Keys.Down);
            Assert.Equal(1000, Ui.Selected(form));
            Ui.Key(form, Keys.Up);
            Assert.Equal(1004, Ui.Selected(form));
        }

        [Fact]
        public void AddRefusesAnEmptyTitleAsksBeforeClosingAndSelectsTheNewEntry()
        {
            Ui.Click(form, "Inputmenu表示");
            Assert.True(((Panel)Ui.Get(form, "InputPanel")).Visible);
            using (Dialogs d = new Dialogs())
            {
                Ui.Click(form, "InputBtnMenu");
                Assert.Contains("表題は入れないと登録できません。", d.Seen[0]);
            }
            ((TextBox)Ui.Get(form, "NamaeTextBox")).Text = "new entry";
            ((TextBox)Ui.Get(form, "detailTextBox")).Text = "abc";
            Ui.Click(form, "InputBtnMenu");
            Assert.Equal("abc", Entry(1005)["details"]);
            ((TextBox)Ui.Get(form, "detailTextBox")).Text = "typed";
            using (Dialogs d = new Dialogs(DialogResult.Yes))
            {
                Ui.Click(form, "CancelMenu");
                Assert.Contains("本当に閉じて良いですか", d.Seen[0]);
            }
            Assert.False(((Panel)Ui.Get(form, "InputPanel")).Visible);
            Assert.Equal(1005, Ui.Selected(form));
            Assert.Contains(1005, Ui.Rows(form));
            Assert.Equal(6, Ui.Load("ObjectCube").Rows.Count);
        }
    }
}
