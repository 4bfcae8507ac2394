/*
 * Drives the FlipTask form with taps, swipes, keys and menu clicks, and checks both the listed
 * rows and what was stored. Each test gets its own temporary folder and a form opened on five
 * sample entries, SIDs 1000 to 1004. Under the default filter only 1000, 1001 and 1004 are listed.
 * Ui.Rows and Ui.Selected read the list, while Ui.Load and Entry read the database. Dialogs
 * supplies the given answers in order and collects the shown texts in Seen.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace FlipTask.Tests
{
    /// <summary>
    /// FlipTask's jobs, driving the real form under Xvfb as clicks, taps and keys reach it.
    /// </summary>
    public class FormTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance per test, so these run for every test. The folder is made
        /// before the form, and Dispose closes them the other way round.
        /// </summary>
        readonly TempFolder folder = new TempFolder();
        readonly global::FlipTask.FlipTask form = Ui.StartOnSamples();

        public void Dispose()
        {
            form.Dispose();
            folder.Dispose();
        }

        /// <summary>Changes the stored entries, then opens and closes one so the form reloads them.</summary>
        void ChangeStored(params string[] statements)
        {
            // Each statement goes straight to the database through CeConnection, so the form does
            // not see it until it reloads; Enter opens the selected entry, as in the edit test.
            foreach (string sql in statements)
                new SeldaVex.SQLDataControlCE.CeConnection().InsertSQL2(sql);
            Ui.Key(form, Keys.Enter);
            Ui.Click(form, "CancelMenu");
        }

        DataRow Entry(int sid)
        {
            // Select()[0] throws if the SID is gone, so deletions are checked with Ui.Load
            // directly.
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
            // From 1001, Down goes to 1004 and then wraps to 1000; Up from 1000 wraps back to
            // 1004.
            Ui.Key(form, Keys.Down);
            Ui.Key(form, Keys.Down);
            Assert.Equal(1000, Ui.Selected(form));
            Ui.Key(form, Keys.Up);
            Assert.Equal(1004, Ui.Selected(form));

            // A period2 long past turns the title of 1001 red once the list reloads.
            ChangeStored("Update ObjectCube set period2 = '2020/1/1' where SID = 1001");
            Ui.Tap(form, 1);
            Assert.Equal(Color.Red, form.titlecheckBox[form.panelBoxRows[1]].ForeColor);

            Ui.Click(form, "InfoOnlyMenuItem");
            // The info-only list builds its panels anew. The first must match panel 0 in height
            // and keep its detail text above its bottom line.
            int made = form.panelBoxRows[0];
            Assert.Equal(form.titlecheckBox[0].Height, form.titlecheckBox[made].Height);
            Assert.True(form.detailPanaelBox[made].Bottom <= form.downLinePanelBox[made].Top);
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
            // The new entry takes the next SID after the five samples, 1005, with attribute 0.
            Assert.Equal("abc", Entry(1005)["details"]);
            Assert.Equal(0, Entry(1005)["attribute"]);
            ((TextBox)Ui.Get(form, "detailTextBox")).Text = "typed";
            // Adding keeps the input panel open. With detail typed, CancelMenu asks first, and the
            // queued Yes lets it close.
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
            // A tap on the entry already selected opens it for editing, so the second tap switches
            // the button to saving changes.
            Ui.Tap(form, 1);
            Ui.Tap(form, 1);
            Assert.Equal("変更保存", ((MenuItem)Ui.Get(form, "InputBtnMenu")).Text);
            Assert.Equal("絶対にやらないとだめ！なタスク(詳細確認してみてね)", ((TextBox)Ui.Get(form, "NamaeTextBox")).Text);
            ((TextBox)Ui.Get(form, "NamaeTextBox")).Text = "changed";
            Ui.Click(form, "InputBtnMenu");
            Assert.Equal("changed", Entry(1001)["Namae"]);
            // Saving keeps attribute 4 and counts the opening as one look-up.
            Assert.Equal(4, Entry(1001)["attribute"]);
            Assert.Equal(1, Entry(1001)["Lookupcount"]);
            Assert.Equal("changed", form.titlecheckBox[form.panelBoxRows[1]].Text);

            Ui.Key(form, Keys.Enter);
            Assert.True(((Panel)Ui.Get(form, "InputPanel")).Visible);
            Ui.Click(form, "CancelMenu");
            Ui.Click(form, "menuItemdetailView");
            // Opening with Enter and viewing details each add one look-up, so 1 becomes 3.
            Assert.Equal(3, Entry(1001)["Lookupcount"]);
        }

        [Fact]
        public void CompleteAndReopenStrikeTheTitle()
        {
            // CompleteTaskItem is turned off first so that completed entries stay listed.
            // LeftMenuItem then completes the selected 1000, setting StatusP to 100.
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
            // The first delete is answered No and keeps all five rows; the second, answered Yes,
            // names the entry in its question.
            using (Dialogs d = new Dialogs(DialogResult.No, DialogResult.Yes))
            {
                Ui.Click(form, "menuItemDelete");
                Assert.Equal(5, Ui.Load("ObjectCube").Rows.Count);
                Ui.Click(form, "menuItemDelete");
                Assert.Contains("『通常タスク(サンプル)』を削除します。", d.Seen[1]);
            }
            Assert.Empty(Ui.Load("ObjectCube").Select("SID = 1000"));
            Assert.Equal(new[] { 1001, 1004 }, Ui.Rows(form));

            // Two taps open 1001 in the editor, whose delete button removes it after a Yes.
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
            // Every entry starts at mindlevel 5 so that the drop on flicking shows.
            ChangeStored("Update ObjectCube set mindlevel = 5");
            // Swiping row 0 by 120 to the right flicks 1000 out of the list and lowers its
            // mindlevel from 5 to 4.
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
            // Each category item replaces the one shown: InfoOnly gives 1003, enjoy gives 1002 and
            // ZettaiItemmenu gives 1001 alone.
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
            // The choices are written to settingtable as they are made; fcomplete is stored as a
            // number while the others are booleans.
            Assert.Equal(new object[] { false, false, false, 1, false, true, true }, new[] { setting["finfo"], setting["fenjoy"], setting["fzettai"], setting["fcomplete"], setting["fhoryu"], setting["fperiod"], setting["ftask"] });
            form.Close();
            using (global::FlipTask.FlipTask again = Ui.Start())
                Assert.Equal(new[] { 1000, 1004 }, Ui.Rows(again));
        }

        [Fact]
        public void SortsReorderTheListAndAreSaved()
        {
            // 1001 falls due before 1004, 1004 gets the higher mindlevel, and 1000 has no period1.
            ChangeStored("Update ObjectCube set period1 = '2030/1/2', mindlevel = 5 where SID = 1004",
                "Update ObjectCube set period1 = '2030/1/1' where SID = 1001");
            Ui.Click(form, "period1to2menuItem");
            // The due-date order hides 1000, which has no period1, and stores sort 2.
            Assert.Equal(new[] { 1001, 1004 }, Ui.Rows(form));
            Assert.Equal(2, Ui.Load("settingtable").Rows[0]["sort"]);
            Ui.Click(form, "mindlevelmenuItem");
            Assert.Equal(1004, Ui.Rows(form)[0]);
            Assert.Equal(3, Ui.Load("settingtable").Rows[0]["sort"]);
            Ui.Click(form, "UpdatedatemenuItem");
            Assert.Equal(1, Ui.Load("settingtable").Rows[0]["sort"]);
        }

        [Fact]
        public void PriorityByDragAndByTheContextMenuKeepsItsPlace()
        {
            // Gives 1000, 1001 and 1004 mindlevels of 40, 30 and 0, listed in that order.
            ChangeStored("Update ObjectCube set mindlevel = (1004 - SID) * 10");
            Ui.Click(form, "mindlevelmenuItem");
            Assert.Equal(new[] { 1000, 1001, 1004 }, Ui.Rows(form));
            Ui.Tap(form, 2);
            // Top sets 1004 one above the highest, 40, so 41, and moves it first;
            // menuItemmindlevel0 sends it back to 0 and last.
            Ui.Click(form, "menuItemmindlevelTop");
            Assert.Equal(new[] { 1004, 1000, 1001 }, Ui.Rows(form));
            Assert.Equal(41, Entry(1004)["mindlevel"]);
            Ui.Click(form, "menuItemmindlevel0");
            Assert.Equal(new[] { 1000, 1001, 1004 }, Ui.Rows(form));
            Assert.Equal(0, Entry(1004)["mindlevel"]);

            Ui.Tap(form, 0);
            // Dragging the selected 1000 down 65 pixels moves it below 1001, and the new order is
            // saved.
            Ui.Swipe(form, 0, 0, 65);
            Assert.Equal(new[] { 1001, 1000, 1004 }, Ui.Rows(form));
            form.Close();
            using (global::FlipTask.FlipTask again = Ui.Start())
                Assert.Equal(new[] { 1001, 1000, 1004 }, Ui.Rows(again));
        }

        [Fact]
        public void ControlPanelSetsTheCategories()
        {
            Label top = (Label)Ui.Get(form, "topLabel");
            // A mouse-down on the top label opens ControlPanel; each button there applies its
            // category and closes the panel.
            Ui.Call(top, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            Ui.Settle(form);
            Assert.True(((Panel)Ui.Get(form, "ControlPanel")).Visible);
            Assert.Equal("Version0.87ベータ版", ((MenuItem)Ui.Get(form, "VersionMenutitem")).Text);
            ((Button)Ui.Get(form, "infobtn")).PerformClick();
            Ui.Settle(form);
            Assert.Equal(new[] { 1003 }, Ui.Rows(form));
            Assert.False(((Panel)Ui.Get(form, "ControlPanel")).Visible);
            foreach (string button in new[] { "enjoybtn", "todobtn", "zettaibtn", "Allbtn" })
            {
                Ui.Call(top, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                Ui.Settle(form);
                ((Button)Ui.Get(form, button)).PerformClick();
                Ui.Settle(form);
            }
            // Allbtn comes last, so all five samples are listed and every category flag is saved
            // as true.
            Assert.Equal(5, Ui.Rows(form).Count);
            Assert.StartsWith("[全ての情報]一覧", top.Text);
            DataRow setting = Ui.Load("settingtable").Rows[0];
            Assert.Equal(new object[] { true, true, true, true }, new[] { setting["finfo"], setting["ftask"], setting["fzettai"], setting["fenjoy"] });
        }

        [Fact]
        public void PanelsShowTheDueDateOrTheDetails()
        {
            // By default each panel shows the due date, here none. periodcheck switches to details
            // (vdetail 0) and back (vdetail 1).
            Assert.Equal("期限なし", form.detailPanaelBox[form.panelBoxRows[0]].Text);
            Ui.Click(form, "periodcheck");
            Assert.Equal(0, Ui.Load("settingtable").Rows[0]["vdetail"]);
            // Details are cut with '...' after 19 characters, as the text-setting test also shows.
            Assert.Equal("これはサンプルの通常タスクです。完了し...", form.detailPanaelBox[form.panelBoxRows[0]].Text);
            Ui.Click(form, "periodcheck");
            Assert.Equal(1, Ui.Load("settingtable").Rows[0]["vdetail"]);
            Assert.Equal("期限なし", form.detailPanaelBox[form.panelBoxRows[0]].Text);

            Ui.Click(form, "InfoOnlyMenuItem");
            Ui.Click(form, "periodcheck");
            Assert.Equal("基本的にタスクには優先度と期限という二...", form.detailPanaelBox[form.panelBoxRows[0]].Text);
            Ui.Click(form, "TaskOnlyItem");
            Assert.Equal(1004, form.panelSID[form.panelBoxRows[1]]);
            Assert.Equal("情報や楽しみなことも表示されるよ!上の...", form.detailPanaelBox[form.panelBoxRows[1]].Text);
        }

        [Fact]
        public void EndClosesTheWindow()
        {
            Ui.Click(form, "SaveandCloseItemmenu");
            Assert.True(form.IsDisposed || !form.Visible);
        }

        [Fact]
        public void TheLayoutFollowsTheWindowsShape()
        {
            // A landscape size clears tateCheck and a portrait one sets it; panels span the full
            // width, 320 then 240.
            form.Size = new Size(320, 240);
            Ui.Settle(form);
            Assert.False((bool)Ui.Get(form, "tateCheck"));
            Assert.Equal(320, form.panelBox[form.panelBoxRows[0]].Width);
            Assert.Equal(320, ((Panel)Ui.Get(form, "InputPanel")).Width);
            form.Size = new Size(240, 320);
            Ui.Settle(form);
            Assert.True((bool)Ui.Get(form, "tateCheck"));
            Assert.Equal(240, form.panelBox[form.panelBoxRows[0]].Width);
        }

        [Fact]
        public void TheFilterAndSortStringsFollowTheMenuChecks()
        {
            SeldaVex.SQLDataControlCE.BaseFormsetDV bv = (SeldaVex.SQLDataControlCE.BaseFormsetDV)Ui.Get(form, "BV");
            // Default checks give the attribute groups of the checked items with attribute 9 left
            // out, completed entries hidden and the newest update first.
            Assert.Equal("(((attribute = 0 or attribute = 2) or (attribute = 4)) and (attribute <> 9)) and (StatusP <> 100 or StatusP Is null)", bv.dvfilter);
            Assert.Equal("Updatedate DESC", bv.dvSort);

            foreach (string item in new[] { "TaskOnlyItem", "ZettaiItemmenu", "horyutask", "CompleteTaskItem" })
                ((MenuItem)Ui.Get(form, item)).Checked = false;
            foreach (string item in new[] { "InfoOnlyMenuItem", "OnlyCompletemenuItem", "period1to2menuItem" })
                ((MenuItem)Ui.Get(form, item)).Checked = true;
            ((MenuItem)Ui.Get(form, "UpdatedatemenuItem")).Checked = false;
            Ui.Call(form, "Checkソートフィルター");
            // Info, completed only and period order give the info group, StatusP = 100, entries
            // with a period1 and period1 ascending; the top label names the view.
            Assert.Equal("(((attribute = 1 or attribute = 2)) and (StatusP = 100)) and (period1 Is not null)", bv.dvfilter);
            Assert.Equal("period1 ASC", bv.dvSort);
            Assert.Equal("[情報]一覧[体験、完了したこと]：期日順(期限無し非表示)", ((Label)Ui.Get(form, "topLabel")).Text);

            foreach (string item in new[] { "InfoOnlyMenuItem", "OnlyCompletemenuItem", "period1to2menuItem" })
                ((MenuItem)Ui.Get(form, item)).Checked = false;
            foreach (string item in new[] { "TaskOnlyItem", "InfoOnlyMenuItem", "enjoytaskmenuItem", "ZettaiItemmenu", "NotPeriod1menuItem", "mindlevelmenuItem" })
                ((MenuItem)Ui.Get(form, item)).Checked = true;
            Ui.Call(form, "Checkソートフィルター");
            // Every category checked gives one clause each, ORed as task, info, enjoy (7) and
            // ZettaiItemmenu (4). NotPeriod1 keeps only entries with no period1, and mindlevel
            // order sorts descending.
            Assert.Equal("((attribute = 0 or attribute = 2) or (attribute = 1 or attribute = 2) or (attribute = 7) or (attribute = 4)) and (period1 Is null)", bv.dvfilter);
            Assert.Equal("mindlevel DESC", bv.dvSort);
            Assert.Equal("[全ての情報]一覧(期限無しのみ)：優先順位順", ((Label)Ui.Get(form, "topLabel")).Text);
        }

        [Fact]
        public void PanelTextShowsShortDetailsOrTheDueDateWithItsWeekday()
        {
            // Rows built in memory feed the text method directly. 18 characters show whole, 19
            // after trimming spaces get '...', and blank text gives an empty string.
            DataTable t = new DataTable();
            t.Columns.Add("details", typeof(string));
            t.Columns.Add("period1", typeof(DateTime));
            t.Rows.Add("123456789012345678", new DateTime(2024, 3, 5));
            t.Rows.Add(" 1234567890123456789 ", DBNull.Value);
            t.Rows.Add("   ", DBNull.Value);
            DataRow[] rows = t.Select();
            Ui.Click(form, "periodcheck");
            Assert.Equal("123456789012345678", Ui.Call(form, "detailpanelに詳細or期限セット", rows, 0));
            Assert.Equal("1234567890123456789...", Ui.Call(form, "detailpanelに詳細or期限セット", rows, 1));
            Assert.Equal("", Ui.Call(form, "detailpanelに詳細or期限セット", rows, 2));
            Ui.Click(form, "periodcheck");
            // In date mode a due date shows with its weekday, and a missing one as 期限なし.
            Assert.Equal("期限：2024年3月5日(火)", Ui.Call(form, "detailpanelに詳細or期限セット", rows, 0));
            Assert.Equal("期限なし", Ui.Call(form, "detailpanelに詳細or期限セット", rows, 1));
        }

        [Fact]
        public void TapAndSwipeDistancesDecideWhatHappens()
        {
            Panel input = (Panel)Ui.Get(form, "InputPanel");
            // A tap is a move of at most 20 pixels either way. A first tap selects 1001, and a
            // second would open the editor.
            Ui.Swipe(form, 1, 0, 0);
            Assert.Equal(1001, Ui.Selected(form));
            Assert.False(input.Visible);
            // A move of 21 pixels either way is no tap, so the editor stays shut.
            Ui.Swipe(form, 1, 21, 0);
            Ui.Swipe(form, 1, 0, 21);
            Assert.False(input.Visible);
            // A flick needs at least 100 pixels across and at most 60 down. 99 across or 61 down
            // leave the list as it is; 100 by 60 removes 1001.
            Ui.Swipe(form, 1, 99, 0);
            Ui.Swipe(form, 1, 100, 61);
            Assert.Equal(new[] { 1000, 1001, 1004 }, Ui.Rows(form));
            Ui.Swipe(form, 1, 100, 60);
            Assert.Equal(new[] { 1000, 1004 }, Ui.Rows(form));
            // A diagonal of 20 by 20 still counts as a tap: the first selects 1000 and the second
            // opens it.
            Ui.Swipe(form, 0, -20, 20);
            Assert.Equal(1000, Ui.Selected(form));
            Assert.False(input.Visible);
            Ui.Swipe(form, 0, -20, 20);
            Assert.True(input.Visible);
        }
    }
}
