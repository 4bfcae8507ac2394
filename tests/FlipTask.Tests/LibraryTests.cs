/*
 * Exercises the CorePointCE rule classes, list controls and SeldaVex data access against a freshly
 * made CorePoint database in a temporary working directory. xUnit builds a new instance per test,
 * so the field initializers switch to an empty folder and the constructor creates and loads the
 * database; Dispose undoes both. Rule calls write to the database file, so tests call Reload or
 * Ui.Load before asserting on what was stored. Inputs the rules refuse raise message boxes, which
 * Dialogs answers so the test keeps running and records for checking. Goals take SIDs from 1000
 * up, and new tasks follow the samples, the first being 1005.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CorePointCE;
using CorePointCE.GUILogic;
using CorePointCE.RulesOnCorePoint;
using CorePointCE.Search;
using SeldaVex.SQLDataControlCE;
using Xunit;
using Sub = CorePointCE.RulesOnCorePointsubこちらに新しいメソッドが入っている可能性あり;

namespace FlipTask.Tests
{
    /// <summary>
    /// CorePointCE and SeldaVex through their public calls, on a database made by DBSetting.
    /// </summary>
    public class LibraryTests : IDisposable
    {
        /// <summary>
        /// Initialized before BS and BV, so the working directory is already the empty folder when
        /// they are built and when the relative database path is used.
        /// </summary>
        readonly TempFolder folder = new TempFolder();
        BaseFormset BS = new BaseFormset();
        BaseFormsetDV BV = new BaseFormsetDV();
        /// <summary>
        /// Parent for every control a test makes, so disposing it once releases them all.
        /// </summary>
        readonly Form host = new Form();

        /// <summary>
        /// Order matters: the file and its tables must exist before the second set-up call adds its
        /// rows, and BS only sees both after Reload.
        /// </summary>
        public LibraryTests()
        {
            Ui.NewDatabase();
            new DBSetting().DBStartUpforCorePoint(Ui.Db);
            Reload();
        }

        public void Dispose()
        {
            // The host goes first because the folder's Dispose restores the old directory and
            // deletes the database file.
            host.Dispose();
            folder.Dispose();
        }

        /// <summary>Controls go on one form that the test disposes.</summary>
        T Hosted<T>(T control) where T : Control
        {
            host.Controls.Add(control);
            return control;
        }

        /// <summary>
        /// Re-reads every table the tests assert on from the file into BS.TAIMEIDS, replacing rows
        /// a rule call has made stale; a table not listed here is absent or old until loaded
        /// elsewhere.
        /// </summary>
        void Reload()
        {
            foreach (string t in new[] { "keywordstable", "k2ktable", "iktable", "ObjectCube", "Pickuptable", "MileStone", "p2ptable", "perposecntable", "situationtable", "Statustable" })
                BS.datasetdrop(t, t);
        }

        /// <summary>Ten goals, so that the last ones pass the lists' SID > 1008; returns the last SID.</summary>
        int Goals(int count)
        {
            // On a new database the goals get SIDs 1000 up, so Goals(10) returns 1009 and
            // Goals(11) returns 1010.
            keywordstablerule kr = new keywordstablerule();
            for (int i = 0; i < count; i++)
                kr.CreatePerpose(ref BS, "goal" + i, "");
            Reload();
            return BS.MAXSID("keywordstable");
        }

        int Task(int goal, string name)
        {
            // ObjectCube is loaded fresh before the create so the rule works on rows that match
            // the file, including tasks made by earlier calls.
            BS.datasetdrop("ObjectCube", "ObjectCube");
            // The goal goes in as text; the rule also links the task to it in iktable, which the
            // tests below read back.
            new ObjectCuberule().ObjectCubeCreateWithKeywordstable(ref BS, name, "", 0, goal.ToString());
            Reload();
            // The returned SID is the new task only when the create succeeded; after a refused
            // create it is the previous maximum.
            return BS.MAXSID("ObjectCube");
        }

        [Fact]
        public void GoalsSubGoalsAndTheirLists()
        {
            keywordstablerule kr = new keywordstablerule();
            // goal is 1009, so the two sub-goals below become 1010 and 1011.
            int goal = Goals(10);
            kr.CreatePerposeWithk2kConnect(ref BS, "sub", "", goal);
            kr.CreatePerposeWithk2kConnect(ref BS, "sub2", "", goal);
            Reload();
            // Both links in k2ktable carry the sub-goal SIDs as CID, in creation order.
            Assert.Equal(new object[] { 1010, 1011 }, new[] { BS.TAIMEIDS.Tables["k2ktable"].Rows[0]["CID"], BS.TAIMEIDS.Tables["k2ktable"].Rows[1]["CID"] });
            Assert.Equal(1, BS.TAIMEIDS.Tables["keywordstable"].Select("SID = 1011")[0]["CubeClass"]);

            customlistbox list = Hosted(new customlistbox());
            list.OnPerposefromParentPerpose(ref BS, goal.ToString());
            // Only the two sub-goals linked under the goal are listed.
            Assert.Equal(2, list.customlistDV.Count);
            list.OnPerposeAll(ref BS);
            // Counts 3 because the list keeps SIDs above 1008: the goal 1009 and the sub-goals
            // 1010 and 1011.
            Assert.Equal(3, list.customlistDV.Count);

            // Every create in this block has an empty title, so each raises a message that Dialogs
            // answers with OK.
            using (Dialogs d = new Dialogs())
            {
                kr.CreatePerpose(ref BS, "", "");
                // The first refused create shows the expected message text; the later ones are not
                // checked by text.
                Assert.Contains("表題は入れないと登録できません。", d.Seen[0]);
                kr.CreatePerposeWithk2kConnect(ref BS, "", "", goal - 1);
                new Sub.keywordstablerule().CreatePerposeWithk2kConnect(ref BS, "", "", goal - 1);
            }
            Reload();
            // The refused creates added no row: the highest SID is still the second sub-goal.
            Assert.Equal(1011, BS.MAXSID("keywordstable"));
            Assert.Equal(2, BS.TAIMEIDS.Tables["k2ktable"].Rows.Count);
            // The Sub alias class does create a linked sub-goal when given a title, so the one
            // extra link has CID 1012.
            new Sub.keywordstablerule().CreatePerposeWithk2kConnect(ref BS, "sub3", "", goal);
            Reload();
            Assert.Equal(1012, Assert.Single(BS.TAIMEIDS.Tables["k2ktable"].Select("CID <> 1010 and CID <> 1011"))["CID"]);
        }

        [Fact]
        public void GoalAttributesMoveAndTheListsFollow()
        {
            keywordstablerule kr = new keywordstablerule();
            // Eleven goals give 1000 to 1010, so goal is 1010 and two goals, 1009 and 1010, pass
            // the SID filter.
            int goal = Goals(11);
            customlistbox list = Hosted(new customlistbox());
            list.OnPerposeListUpComplete(ref BS);
            Assert.Equal(2, list.customlistDV.Count);

            // Moves the goal's attribute to 20, which drops it from the list of open goals,
            // leaving 1009 alone.
            kr.MilestoneSetfromPerpose(ref BS, goal);
            Reload();
            list.OnPerposeListUpComplete(ref BS);
            Assert.Single(list.customlistDV);
            Assert.Equal(20, BS.TAIMEIDS.Tables["keywordstable"].Select("SID = " + goal)[0]["attribute"]);
            kr.TaskListUpCompletefromPerpose(ref BS, goal);
            // Read straight from the file through Ui.Load, since BS is not reloaded after this
            // call.
            Assert.Equal(30, Ui.Load("keywordstable").Select("SID = " + goal)[0]["attribute"]);
            // After this, the goal is the one row the completed-goals list shows.
            kr.TaskAllCompleteOnPerpose(ref BS, goal);
            list.OnPerposeComplete(ref BS);
            Assert.Single(list.customlistDV);
            Assert.Equal(goal, list.customlistDV[0]["SID"]);
            kr.MileStoneClearfromPerpose(ref BS, goal);
            Assert.Equal(10, Ui.Load("keywordstable").Select("SID = " + goal)[0]["attribute"]);

            ComboBox goals = Hosted(new ComboBox()), cost = Hosted(new ComboBox());
            customCombbox combo = new customCombbox();
            combo.costSet(ref cost);
            // Ten goals pass the filter at 10, plus one more item, so the box holds 11 entries and
            // index 10 maps back to the goal SID.
            combo.ComboboxDropfromOpenList(ref BS, 10, ref goals);
            Assert.Equal(11, goals.Items.Count);
            goals.SelectedIndex = 10;
            Assert.Equal(goal, new sortSID().SIDgetfromCombobox(goals));
            combo.cbselectedChange(ref BS, ref goals, ref cost);
            // Changing the selected goal resets the cost box to its first entry.
            Assert.Equal(0, cost.SelectedIndex);

            // Moves the goal to SID 40000 straight through SQL so the Sub alias variant is tried
            // on a SID far above the others.
            BS.InsertSQL2("Update keywordstable set SID = 40000 where SID = " + goal);
            Reload();
            new Sub.keywordstablerule().TaskAllCompleteOnPerpose(ref BS, 40000);
            // The Sub alias variant stores 40, not the 30 of the stepwise call above.
            Assert.Equal(40, Ui.Load("keywordstable").Select("SID = 40000")[0]["attribute"]);
        }

        [Fact]
        public void TasksUnderAGoalAndTheProgressBar()
        {
            int goal = Goals(10);
            int first = Task(goal, "first"), second = Task(goal, "second");
            // The empty name is refused with a message, so no task and no link are added for goal
            // - 1.
            using (new Dialogs())
                Task(goal - 1, "");
            // iktable holds exactly the two tasks in creation order as ISID.
            Assert.Equal(new object[] { first, second }, new[] { BS.TAIMEIDS.Tables["iktable"].Rows[0]["ISID"], BS.TAIMEIDS.Tables["iktable"].Rows[1]["ISID"] });
            Assert.Equal(2, BS.TAIMEIDS.Tables["iktable"].Rows.Count);

            TaskcustomlistBox tasks = Hosted(new TaskcustomlistBox());
            tasks.TaskListupfromPerpose(ref BS, goal.ToString());
            Assert.Equal(2, tasks.customlistDV.Count);

            // Sets a state on the first of the two tasks under the goal; the bar reads 50
            // afterwards, one of two.
            new tempGUILogic().TaskOnOff(ref BS, 1, first);
            DataView dv = new DataView();
            new tempGUILogic().ObjectCubefromOpenperpose(ref BS, ref dv, goal.ToString());
            ProgressBar bar = Hosted(new ProgressBar());
            // The bar is filled from the rows in dv, which holds the goal's two tasks.
            new tempGUILogic().barpercentSet(ref dv, ref bar, 30);
            Assert.Equal(50, bar.Value);
        }

        [Fact]
        public void TaskListModesDeleteAndCompleteFromTheList()
        {
            int goal = Goals(10);
            // Six tasks in all under the goal, 1005 to 1010, with first and second the last two.
            for (int i = 0; i < 4; i++) Task(goal, "earlier");
            int first = Task(goal, "first"), second = Task(goal, "second");
            // Puts second on today's picks, which mode 3 and the delete below depend on.
            new ObjectCuberule().PickupTodayTask(ref BS, second);
            Reload();
            TaskcustomlistBox tasks = Hosted(new TaskcustomlistBox());
            // The form is shown so the list box has a handle and selection by value works.
            host.Show();

            tasks.TaskMode = 1;
            tasks.refreshtaskList(ref BS);
            // Mode 1 lists the five samples plus the six new tasks, 11 rows.
            Assert.Equal(11, tasks.customlistDV.Count);
            tasks.SelectedValue = first;
            new tempGUILogic().selectItemComplete(ref BS, tasks);
            tasks.TaskMode = 5;
            tasks.refreshtaskList(ref BS);
            // Mode 5 lists only the task just completed, so the check below finds first.
            Assert.Single(tasks.customlistDV);
            CheckBox check = Hosted(new CheckBox());
            int checkId = 0;
            // Sets the check box from the selected row and hands back its SID through checkId.
            tasks.CheckfromcustomList(ref BS, tasks, ref check, ref checkId);
            Assert.True(check.Checked);
            Assert.Equal(first, checkId);
            new tempGUILogic().selectItemNotComplete(ref BS, tasks);
            Reload();
            tasks.TaskMode = 0;
            tasks.refreshtaskList(ref BS);
            // After marking first not complete, mode 0 again lists all 11.
            Assert.Equal(11, tasks.customlistDV.Count);

            tasks.TaskMode = 3;
            tasks.SelectedValue = second;
            // Up on the top row keeps the selection and leaves second first in the view.
            tasks.keyLogic(new KeyEventArgs(Keys.Up), ref BS);
            Assert.Equal(second, tasks.SelectedValue);
            Assert.Equal(second, tasks.customlistDV[0]["SID"]);
            tasks.SelectedIndex = tasks.Items.Count - 1;
            int last = (int)tasks.SelectedValue;
            tasks.keyLogic(new KeyEventArgs(Keys.Down), ref BS);
            // Down on the last row writes mindlevel -1 for that task to the file.
            Assert.Equal(-1, Ui.Load("ObjectCube").Select("SID = " + last)[0]["mindlevel"]);

            tasks.SelectedValue = second;
            // Deleting a task also removes its goal link and its pick, so all three tables lose
            // the row.
            tasks.DeleteObjectCUBE(ref BS);
            Reload();
            Assert.Empty(BS.TAIMEIDS.Tables["ObjectCube"].Select("SID = " + second));
            Assert.Empty(BS.TAIMEIDS.Tables["iktable"].Select("ISID = " + second));
            Assert.Empty(BS.TAIMEIDS.Tables["Pickuptable"].Rows);
        }

        [Fact]
        public void TodaysPicksAreListedOnce()
        {
            int goal = Goals(10);
            int first = Task(goal, "first"), second = Task(goal, "second");
            TaskcustomlistBox tasks = Hosted(new TaskcustomlistBox());
            host.Show();
            // Mode 2 lists tasks from ObjectCube, which selection by value needs before the loop.
            tasks.TaskMode = 2;
            tasks.TaskListupOnObjectCube(ref BS);
            tasks.Focus();
            // second is picked twice to show that a repeat does not add a row.
            foreach (int sid in new[] { first, second, second })
            {
                tasks.SelectedValue = sid;
                tasks.todayOnTask(ref BS);
                Reload();
            }
            // Two rows, one per task, not three.
            Assert.Equal(2, BS.TAIMEIDS.Tables["Pickuptable"].Rows.Count);
            tasks.todaytaskListUp(ref BS);
            Assert.Equal(2, tasks.customlistDV.Count);
        }

        [Fact]
        public void MilestonesAreCreatedChangedSortedAndDeleted()
        {
            int goal = Goals(10);
            MileStonerule ms = new MileStonerule();
            // Milestones are made for goal - 1 and for goal; the later Change calls then update
            // one and add others.
            ms.CreateMileStone(ref BS, 2027, 0, 0, 0, 0, goal - 1);
            ms.CreateMileStone(ref BS, 2027, 2, 0, 0, 0, goal);
            Reload();
            ms.milestoneSort(ref BS, "milestonetree");
            // CreateChangeMileStone replaces the goal's existing milestone with year 2026, season
            // 1.
            new MileStonerule().CreateChangeMileStone(ref BS, 2026, 1, 0, 0, 0, goal);
            // goal - 2 has no milestone yet, so this call adds one.
            new MileStonerule().CreateChangeMileStone(ref BS, 2028, 3, 0, 4, 0, goal - 2);
            using (Dialogs d = new Dialogs())
            {
                // Goal 0 is refused by both classes, each with one message, which Dialogs records.
                ms.CreateMileStone(ref BS, 2027, 0, 0, 0, 0, 0);
                new Sub.MileStonerule().CreateMileStone(ref BS, 2027, 0, 0, 0, 0, 0);
                Assert.Equal(2, d.Seen.Count);
                Assert.All(d.Seen, s => Assert.Contains("目標が設定されてません。", s));
            }
            new Sub.MileStonerule().CreateChangeMileStone(ref BS, 2029, 0, 0, 0, 0, goal - 3);
            // Changes goal - 1's milestone from season 0 to 4.
            new Sub.MileStonerule().CreateChangeMileStone(ref BS, 2027, 4, 0, 0, 0, goal - 1);
            Reload();
            ms.milestoneSort(ref BS, "milestonetree");
            // Four milestones stand: goal, goal - 1, goal - 2 and goal - 3; no refused call added
            // a row.
            Assert.Equal(4, BS.TAIMEIDS.Tables["milestonetree"].Rows.Count);
            Assert.Equal(2029, BS.TAIMEIDS.Tables["milestonetree"].Select("PID = " + (goal - 3))[0]["Year"]);
            Assert.Equal(4, BS.TAIMEIDS.Tables["milestonetree"].Select("PID = " + (goal - 1))[0]["SeasonSID"]);
            DataRow stored = BS.TAIMEIDS.Tables["milestonetree"].Select("PID = " + goal)[0];
            Assert.Equal(new object[] { 2026, 1 }, new[] { stored["Year"], stored["SeasonSID"] });
            DataRow added = BS.TAIMEIDS.Tables["milestonetree"].Select("PID = " + (goal - 2))[0];
            Assert.Equal(new object[] { 2028, 3, 4 }, new[] { added["Year"], added["SeasonSID"], added["monthSID"] });
            // milestoneSort puts the goal's 2026 milestone ahead of goal - 1's 2027 one.
            Assert.True(BS.TAIMEIDS.Tables["milestonetree"].Rows.IndexOf(stored) < BS.TAIMEIDS.Tables["milestonetree"].Rows.IndexOf(BS.TAIMEIDS.Tables["milestonetree"].Select("PID = " + (goal - 1))[0]));

            // Sets attribute 20 on the goal so the delete below can be seen to put it back to 10.
            new keywordstablerule().MilestoneSetfromPerpose(ref BS, goal);
            ms.Delete(ref BS, (int)stored["SID"]);
            Reload();
            Assert.Empty(BS.TAIMEIDS.Tables["MileStone"].Select("PID = " + goal));
            Assert.Equal(10, BS.TAIMEIDS.Tables["keywordstable"].Select("SID = " + goal)[0]["attribute"]);
        }

        [Fact]
        public void LinkTablesConnectOnceRefuseParentZeroAndDelete()
        {
            rtablerule r = new rtablerule();
            // Links task 2000 to goal 1009; the rows are not checked against existing goals or
            // tasks here.
            r.ikConnectCreate(ref BS, 1009, 2000);
            Reload();
            // A second identical link is ignored, as the single iktable row below shows; it is
            // also made after Reload so the check sees the stored row.
            r.ikConnectCreate(ref BS, 1009, 2000);
            r.k2kConnectCreate(ref BS, 1009, 1010);
            r.p2pConnectCreate(ref BS, 1009, 1010);
            r.perpoaecnConnectCreate(ref BS, 1009, 1000);
            // Links 1009 to 1001 through the Sub alias class so that each class is shown to add
            // its own row.
            new CorePointCE.RulesOnCorePointsubこちらに新しいメソッドが入っている可能性あり.rtablerule().perpoaecnConnectCreate(ref BS, 1009, 1001);
            using (Dialogs d = new Dialogs())
            {
                // Parent 0 is refused with a message, leaving the one earlier k2k row.
                r.k2kConnectCreate(ref BS, 0, 1010);
                Assert.Contains("全件に対しては登録できません。", d.Seen[0]);
            }
            Reload();
            Assert.Single(BS.TAIMEIDS.Tables["iktable"].Rows);
            Assert.Single(BS.TAIMEIDS.Tables["k2ktable"].Rows);
            Assert.Single(BS.TAIMEIDS.Tables["p2ptable"].Rows);
            Assert.Single(BS.TAIMEIDS.Tables["perposecntable"].Select("KID = 1009 and PID = 1000"));
            Assert.Single(BS.TAIMEIDS.Tables["perposecntable"].Select("KID = 1009 and PID = 1001"));

            // Each DeleteConnect overload takes the key in a different form: an int, a string and
            // a pair of ints.
            r.DeleteConnect(ref BS, "iktable", 1009);
            r.DeleteConnect(ref BS, "k2ktable", "1010");
            r.DeleteConnect(ref BS, "p2ptable", 1009, 1010);
            Reload();
            Assert.Empty(BS.TAIMEIDS.Tables["iktable"].Rows);
            Assert.Empty(BS.TAIMEIDS.Tables["k2ktable"].Rows);
            Assert.Empty(BS.TAIMEIDS.Tables["p2ptable"].Rows);
        }

        [Fact]
        public void EntriesThroughTheDataSet()
        {
            using (Dialogs d = new Dialogs()) {
            ObjectCuberule cr = new ObjectCuberule();
            BV.datasetdropDV("ObjectCube", "ObjectCube");
            // The first new task is 1005, after the five samples; it gets both dates, the second
            // none.
            cr.ObjectCubeCreateOnInsert(ref BV, "new", "abc", 0, 0, new DateTime(2024, 3, 5), new DateTime(2024, 3, 6));
            cr.ObjectCubeCreateOnInsert(ref BV, "new2", "abc", 0, 0);
            BV.datasetdropDV("ObjectCube", "ObjectCube");
            DataRow row = cr.SelectDatarow(ref BV, 1005)[0];
            Assert.Equal("abc", row["details"]);
            Assert.Equal("abc", cr.SelectDatarow(ref BV, 1006)[0]["details"]);
            Assert.Equal(new DateTime(2024, 3, 6), row["period2"]);

            string title = "通常タスク(サンプル)", details = "これはサンプルの通常タスクです。完了したり削除してかまいません。";
            // Called twice with the same values; mindlevel must not move between the calls.
            cr.ChangeObjectCubeblogVersion(ref BV, 1000, title, details, 0, 50, 0);
            object level = cr.SelectDatarow(ref BV, 1000)[0]["mindlevel"];
            cr.ChangeObjectCubeblogVersion(ref BV, 1000, title, details, 0, 50, 0);
            Assert.Equal(level, cr.SelectDatarow(ref BV, 1000)[0]["mindlevel"]);
            // Sets StatusP to NULL outside the rules, to show that the change with dates leaves it
            // NULL.
            BV.InsertSQL2("Update ObjectCube set StatusP = NULL where SID = 1005");
            BV.datasetdropDV("ObjectCube", "ObjectCube");
            cr.ChangeObjectCubeblogVersion(ref BV, 1005, "new", "abc", 0, 0, 0, new DateTime(2024, 3, 5), new DateTime(2024, 3, 6));
            BV.datasetdropDV("ObjectCube", "ObjectCube");
            Assert.Equal(DBNull.Value, cr.SelectDatarow(ref BV, 1005)[0]["StatusP"]);
            cr.ChangeObjectCubeblogVersion(ref BV, 1005, "changed", "abc", 1, 40, 1);
            cr.mindlevelset(ref BV, 120, 1000);
            BV.datasetdropDV("ObjectCube", "ObjectCube");
            cr.mindlevelset差分指定(ref BV, -30, 1000);
            cr.LookUpSet(ref BV, 1000);
            // Completing then undoing leaves 1002 at 0, while 1003 stays complete at 100.
            cr.taskComplete(ref BV, 1002);
            cr.taskNotComplete(ref BV, 1002);
            cr.taskComplete(ref BV, 1003);
            BV.datasetdropDV("ObjectCube", "ObjectCube");
            row = cr.SelectDatarow(ref BV, 1005)[0];
            Assert.Equal(new object[] { "changed", 1, 40, 1 }, new[] { row["Namae"], row["attribute"], row["StatusP"], row["blog"] });
            Assert.Equal(70, cr.mindlevelPointGet(ref BV, 1000));
            Assert.Equal(1, cr.SelectDatarow(ref BV, 1000)[0]["Lookupcount"]);
            Assert.Equal(0, cr.SelectDatarow(ref BV, 1002)[0]["StatusP"]);
            Assert.Equal(100, cr.SelectDatarow(ref BV, 1003)[0]["StatusP"]);

            Reload();
            cr.ChangeObjectCube(ref BS, 1004, "renamed", "d");
            // Afterwards 1003 reads 6 from the file.
            cr.setmindlevelfromSIDObject(ref BS, 1003, 1004, 5);
            Reload();
            Assert.Equal(6, new ObjectCuberule().mindlevelPointGet(ref BS, 1003));
            Assert.Empty(d.Seen);
            // 1005 and 1006 exist, so the next SID is 1007.
            Assert.Equal(1007, cr.ObjectCubeCreate(ref BV, "made", "", 0, 0, 0));
            // An empty name returns 0 and raises the one message counted below.
            Assert.Equal(0, cr.ObjectCubeCreate(ref BV, "", "", 0, 0, 0));
            Assert.Single(d.Seen);
            }
        }

        [Fact]
        public void DataAccessLoadsJoinsAndSettings()
        {
            using (Dialogs d = new Dialogs()) {
            int goal = Goals(10);
            int task = Task(goal, "t");
            // Links the goal to sample 1000 and sample 1000 to 1001, which the joins below read.
            new rtablerule().perpoaecnConnectCreate(ref BS, goal, 1000);
            new rtablerule().p2pConnectCreate(ref BS, 1000, 1001);
            new ObjectCuberule().PickupTodayTask(ref BS, task);
            Reload();
            SeldaVex.SQLDataControlCE.DataRelation rel = new SeldaVex.SQLDataControlCE.DataRelation();
            rel.datasetsql(ref BS, "iksql", "ObjectCube", "keywordstable", "iktable", goal.ToString());
            rel.datasetsql(ref BS, "pcnsql", "keywordstable", "ObjectCube", "perposecntable", "1000");
            // With both 1000 and 1001 given, the join returns two rows.
            rel.datasetsql(ref BS, "k2ksql", "keywordstable", "keywordstable", "k2ktable", "1000, 1001");
            rel.datasetsql(ref BS, "Pickupsql", "ObjectCube", "", "Pickuptable", task.ToString());
            rel.datasetsql(ref BS, "p2psql", "ObjectCube", "", "p2ptable", "1000");
            Assert.Equal(task, BS.TAIMEIDS.Tables["iksql"].Rows[0]["SID"]);
            Assert.Equal(task, BS.TAIMEIDS.Tables["Pickupsql"].Rows[0]["SID"]);
            Assert.Single(BS.TAIMEIDS.Tables["p2psql"].Rows);
            Assert.Equal(goal, BS.TAIMEIDS.Tables["pcnsql"].Rows[0]["SID"]);
            Assert.Equal(2, BS.TAIMEIDS.Tables["k2ksql"].Rows.Count);

            BS.DSDrop4CorePointWish();
            Assert.NotNull(BS.TAIMEIDS.Tables["wsh2atable"]);
            string sid = "";
            // Fills sid with the query's single result as text.
            BS.InsertSQLresSID(ref sid, "ObjectCube", "select max(SID) from ObjectCube");
            Assert.Equal(task.ToString(), sid);

            BS.InsertSQL("ObjectCube", "Update ObjectCube set StatusP = 100 where SID = " + task);
            BV.datasetdropDV("ObjectCube", "ObjectCube");
            // Six rows: five samples and the task; after marking the task 100, five remain not
            // complete.
            Assert.Equal(6, BV.ObjectAllCount);
            Assert.Equal(5, BV.ObjectNotCompleteTask);
            BV.datasetdrop("Statustable", "Statustable");
            BV.UserLevelID = 3;
            // Passes 3, 7 and 5, yet the file holds 3, 2 and true, so the stored form is not
            // always the argument.
            BV.sort順DBUpdate(3);
            BV.fcompleteDBUpdate(7);
            BV.fperiodDBUpdate(5);
            BV.datasetdrop("Statustable", "Statustable");
            Assert.Equal(3, BV.UserLevelID);
            DataRow setting = Ui.Load("settingtable").Rows[0];
            Assert.Equal(new object[] { 3, 2, true }, new[] { setting["sort"], setting["fcomplete"], setting["fperiod"] });
            Assert.Empty(d.Seen);
            }
        }

        [Fact]
        public void SituationsStatusAndAdviserRows()
        {
            // Loaded here because Reload does not include situationtable.
            BS.datasetdrop("situationtable", "situationtable");
            situationtable st = new situationtable();
            st.situationCreate(ref BS, "home", 0);
            using (Dialogs d = new Dialogs())
            {
                st.situationCreate(ref BS, "", 0);
                // The empty name is refused with one message and adds no row.
                Assert.Single(d.Seen);
            }
            Assert.Single(Ui.Load("situationtable").Rows);

            StatustableRule status = new StatustableRule();
            status.Count1PlusSet(ref BS, "LoadCount", 1000);
            status.Count1PlusSet(ref BS, "AdviserKickCount", 1000);
            status.TodaySet(ref BS, "AdviserLastKickdate", 1000);
            DataRow row = Ui.Load("Statustable").Rows[0];
            // Only the date part of the stored timestamp is compared, so the time of day does not
            // matter.
            Assert.Equal(new object[] { 2, 1, DateTime.Today }, new[] { row["LoadCount"], row["AdviserKickCount"], ((DateTime)row["AdviserLastKickdate"]).Date });
            // The first goal gets SID 1000, which LookUpSet then counts twice.
            new keywordstablerule().CreatePerpose(ref BS, "goal", "");
            BS.datasetdrop("keywordstable", "keywordstable");
            new keywordstablerule().LookUpSet(ref BS, 1000);
            new keywordstablerule().LookUpSet(ref BS, 1000);
            Assert.Equal(2, Ui.Load("keywordstable").Rows[0]["Lookupcount"]);

            adviserClass adviser = new adviserClass();
            adviser.advisertableset("ObjectCube");
            BV.datasetdropDV("ObjectCube", "ObjectCube");
            // Deletes sample 1004 from the file, leaving four rows.
            adviser.Delete2(ref BV, 1004);
            Assert.Equal(4, Ui.Load("ObjectCube").Rows.Count);
        }

        [Fact]
        public void SearchAndCheckHelpers()
        {
            BS.datasetdrop("ObjectCube", "ObjectCube");
            string name = "";
            new sortEveryColumn().GetNamae(ref BS.TAIMEIDS, "ObjectCube", 1003, ref name);
            Assert.Equal("情報は青色です！", name);
            // One row each for 1002 and 1001, summed to 2.
            Assert.Equal(2, new sortRow().RowsortfromSID(ref BS.TAIMEIDS, "ObjectCube", 1002).Length + new sortRow().RowsortfromSID(ref BS.TAIMEIDS, "ObjectCube", 1001).Length);
            Assert.Empty(new sortRow().RowsortfromSID(ref BS.TAIMEIDS, "ObjectCube", -1));

            ListBox list = Hosted(new ListBox());
            // An empty list box reports 1 and gives SID -1.
            Assert.Equal(1, new basecheck().ListboxSelecterror(list));
            Assert.Equal(-1, new sortSID().SIDgetfromListBox(list));
            CorepointDataView view = new CorepointDataView();
            view.Table = BS.TAIMEIDS.Tables["ObjectCube"];
            new tempGUILogic().listboxOnDV(ref list, view);
            // Rows are bound in SID order from 1000, so index 2 is 1002.
            list.SelectedIndex = 2;
            Assert.Equal(0, new basecheck().ListboxSelecterror(list));
            Assert.Equal(1002, new sortSID().SIDgetfromListBox(list));

            // True when width is at least height: 320 by 240 and 240 by 240, not 240 by 320.
            Assert.True(new windowsmobileLogic().縦横チェッカー(320, 240));
            Assert.True(new windowsmobileLogic().縦横チェッカー(240, 240));
            Assert.False(new windowsmobileLogic().縦横チェッカー(240, 320));
        }

        [Fact]
        public void AttributeCodesLabelsAndMindlevelClamp()
        {
            ObjectCuberule cr = new ObjectCuberule();
            // Each listed code survives a round trip from number to label and back.
            foreach (int code in new[] { 0, 1, 2, 3, 4, 7, 9 })
                Assert.Equal(code, cr.ObjectCubeattributeSet(cr.ObjectCubeattributeSet(code)));
            Assert.Equal("未設定", cr.ObjectCubeattributeSet(5));
            // An unknown label gives -1 here, while blogIDStringSet gives 0 for one.
            Assert.Equal(-1, cr.ObjectCubeattributeSet("?"));
            Assert.Equal(0, cr.ObjectCubeattributeSet("やらなくても死なない作業"));
            Assert.Equal(1, cr.blogIDStringSet(cr.blogIDStringSet(1)));
            Assert.Equal("非公開", cr.blogIDStringSet(5));
            Assert.Equal(0, cr.blogIDStringSet("?"));
            // The SQL text clamps mindlevel into 0 to 100: 150 becomes 100 and -5 becomes 0.
            Assert.Equal("update ObjectCube set mindlevel = 100 where SID = 1", cr.ObjectCubeSQL.Updatemindlevel変更(150, 1));
            Assert.Equal("update ObjectCube set mindlevel = 0 where SID = 1", cr.ObjectCubeSQL.Updatemindlevel変更(-5, 1));

            BV.datasetdropDV("ObjectCube", "ObjectCube");
            // Writes through BS, so BV, loaded before, still holds the old value.
            cr.mindlevelset(ref BS, -20, 1000);
            cr.mindlevelset差分指定NoCommit(ref BV, 7, 1001);
            // 7 and then 200 are added on BV, and the value is clamped at 100 without a commit.
            cr.mindlevelset差分指定NoCommit(ref BV, 200, 1001);
            Assert.Equal(100, cr.mindlevelPointGet(ref BV, 1001));
            Reload();
            Assert.Equal(0, cr.mindlevelPointGet(ref BS, 1000));
            Assert.Equal(0, cr.mindlevelPointGet(ref BS, 1002));
        }
    }
}
