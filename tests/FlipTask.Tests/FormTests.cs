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

        [Fact]
        public void EditByASecondTapSavesAndCountsTheLookUp()
        {
            Ui.Tap(form, 1);
            Ui.Tap(form, 1);
            Assert.Equal("変更保存", ((MenuItem)Ui.Get(form, "InputBtnMenu")).Text);
            Assert.Equal("絶対にやらないとだめ！なタスク(詳細確認してみてね)", ((TextBox)Ui.Get(form, "NamaeTextBox")).Text);
            ((TextBox)Ui.Get(form, "NamaeTextBox")).Text = "changed";
            Ui.Click(form, "InputBtnMenu");
            Assert.Equal("changed", Entry(1001)["Namae"]);
            Assert.Equal(4, Entry(1001)["attribute"]);
            Assert.Equal(1, Entry(1001)["Lookupcount"]);
            Ui.Key(form, Keys.Down);
            Assert.Equal("changed", form.titlecheckBox[form.panelBoxRows[1]].Text);
            Ui.Key(form, Keys.Up);

            Ui.Key(form, Keys.Enter);
            Assert.True(((Panel)Ui.Get(form, "InputPanel")).Visible);
            Ui.Click(form, "CancelMenu");
            Ui.Click(form, "menuItemdetailView");
            Assert.Equal(3, Entry(1001)["Lookupcount"]);
        }

        [Fact]
        public void CompleteAndReopenStrikeTheTitle()
        {
            Ui.Click(form, "CompleteTaskItem");
            Ui.Click(form, "LeftMenuItem");
            Assert.Equal(100, Entry(1000)["StatusP"]);
            Assert.True(form.titlecheckBox[form.panelBoxRows[0]].Font.Strikeout);
            Assert.Equal("未了に戻す", ((MenuItem)Ui.Get(form, "LeftMenuItem")).Text);
            Ui.Click(form, "menuItemComplete");
            Assert.Equal(0, Entry(1000)["StatusP"]);
            Assert.False(form.titlecheckBox[form.panelBoxRows[0]].Font.Strikeout);
        }

        [Fact]
        public void DeleteAsksFirst()
        {
            using (Dialogs d = new Dialogs(DialogResult.No, DialogResult.Yes))
            {
                Ui.Click(form, "menuItemDelete");
                Assert.Equal(5, Ui.Load("ObjectCube").Rows.Count);
                Ui.Click(form, "menuItemDelete");
                Assert.Contains("『通常タスク(サンプル)』を削除します。", d.Seen[1]);
            }
            Assert.Empty(Ui.Load("ObjectCube").Select("SID = 1000"));
            Assert.Equal(new[] { 1001, 1004 }, Ui.Rows(form));

            Ui.Tap(form, 0);
            Ui.Tap(form, 0);
            using (Dialogs d = new Dialogs(DialogResult.Yes))
                ((Button)Ui.Get(form, "deletebtn")).PerformClick();
            Ui.Settle(form);
            Assert.Equal(new[] { 1004 }, Ui.Rows(form));
            Assert.Equal(3, Ui.Load("ObjectCube").Rows.Count);
        }

        [Fact]
        public void ASwipeRightFlicksAnEntryAwayAndItComesBack()
        {
            new SeldaVex.SQLDataControlCE.CeConnection().InsertSQL2("Update ObjectCube set mindlevel = 5");
            Ui.Key(form, Keys.Enter);
            Ui.Click(form, "CancelMenu");
            Ui.Swipe(form, 0, 60, 0);
            Assert.Equal(new[] { 1000, 1001, 1004 }, Ui.Rows(form));
            Ui.Swipe(form, 0, 120, 0);
            Assert.Equal(new[] { 1001, 1004 }, Ui.Rows(form));
            Assert.Equal(4, Entry(1000)["mindlevel"]);
            Ui.Tap(form, 1);
            Ui.Click(form, "menuItemHajiki");
            Assert.Equal(new[] { 1001 }, Ui.Rows(form));
            Ui.Click(form, "hajikihyoujimenuItem");
            Assert.Equal(new[] { 1001, 1004, 1000 }, Ui.Rows(form));
        }

        [Fact]
        public void FiltersAreAppliedAndSaved()
        {
            Ui.Click(form, "InfoOnlyMenuItem");
            Assert.Equal(new[] { 1003 }, Ui.Rows(form));
            Ui.Click(form, "enjoytaskmenuItem");
            Assert.Equal(new[] { 1002 }, Ui.Rows(form));
            Ui.Click(form, "ZettaiItemmenu");
            Assert.Equal(new[] { 1001 }, Ui.Rows(form));
            Ui.Click(form, "OnlyCompletemenuItem");
            Assert.Empty(Ui.Rows(form));
            Ui.Click(form, "CompleteTaskItem");
            Ui.Click(form, "horyutask");
            Ui.Click(form, "NotPeriod1menuItem");
            Assert.Equal(new[] { 1001 }, Ui.Rows(form));
            Ui.Click(form, "TaskOnlyItem");
            DataRow setting = Ui.Load("settingtable").Rows[0];
            Assert.Equal(new object[] { true, true, true, 1, false, true, true }, new[] { setting["finfo"], setting["fenjoy"], setting["fzettai"], setting["fcomplete"], setting["fhoryu"], setting["fperiod"], setting["ftask"] });
        }
    }
}
