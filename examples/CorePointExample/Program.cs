/*
 * Builds a new CorePoint database and walks one goal through the rule classes, printing what each
 * step stored. All rule calls share the tables held in one BaseFormset, BS. So a table is reloaded
 * with datasetdrop before any call or read that needs rows just saved, such as new SIDs or links.
 */
using System;
using System.Data;
using System.IO;
using CorePointCE.GUILogic;
using CorePointCE.RulesOnCorePoint;
using SeldaVex.SQLDataControlCE;

namespace CorePointExample
{
    /// <summary>
    /// Uses CorePointCE and SeldaVex as a CorePoint program would, in a new database in the working
    /// directory: goals, a task under a goal, the goal's task list, today's pick and a milestone.
    /// </summary>
    static class Program
    {
        static void Main()
        {
            string dbpath = @"\My Documents\CorePoint.sdf";
            // Removes any earlier file so the two start-up calls below set up a new database on
            // each run.
            if (File.Exists(dbpath)) File.Delete(dbpath);
            DBSetting setting = new DBSetting();
            setting.DBStartUpforInfoBox(dbpath);
            setting.DBStartUpforCorePoint(dbpath);

            BaseFormset BS = new BaseFormset();
            foreach (string table in new[] { "keywordstable", "k2ktable", "iktable", "ObjectCube", "Pickuptable", "MileStone" })
                BS.datasetdrop(table, table);

            // The goal lists leave out SIDs 1000 to 1008, so the example makes ten goals.
            keywordstablerule goals = new keywordstablerule();
            // If numbering starts at 1000, as the data-access test shows for a new keywordstable,
            // goals 1 to 10 get SIDs 1000 to 1009, and goal 10 is the one used below.
            for (int i = 1; i <= 10; i++)
                goals.CreatePerpose(ref BS, "goal " + i, "");
            // MAXSID reads the loaded table, not the database, so the table is reloaded first to
            // include the saved goals.
            BS.datasetdrop("keywordstable", "keywordstable");
            int goal = BS.MAXSID("keywordstable");
            goals.CreatePerposeWithk2kConnect(ref BS, "sub-goal", "under goal " + goal, goal);
            // Reloaded so the saved link is in memory; its first row is read as the goal (PID)
            // over the sub-goal (CID).
            BS.datasetdrop("k2ktable", "k2ktable");
            Console.WriteLine("goal {0}, sub-goal linked: {1} -> {2}", goal, BS.TAIMEIDS.Tables["k2ktable"].Rows[0]["PID"], BS.TAIMEIDS.Tables["k2ktable"].Rows[0]["CID"]);

            BS.datasetdrop("keywordstable", "keywordstable");
            customlistbox goalList = new customlistbox();
            goalList.OnPerposeAll(ref BS);
            Console.WriteLine("goal list: {0} goals", goalList.customlistDV.Count);

            ObjectCuberule cubes = new ObjectCuberule();
            BS.datasetdrop("ObjectCube", "ObjectCube");
            cubes.ObjectCubeCreateWithKeywordstable(ref BS, "write the plan", "first task", 0, goal.ToString());
            BS.datasetdrop("ObjectCube", "ObjectCube");
            cubes.ObjectCubeCreateWithKeywordstable(ref BS, "book the room", "second task", 0, goal.ToString());
            int task = BS.MAXSID("ObjectCube");

            TaskcustomlistBox tasks = new TaskcustomlistBox();
            tasks.TaskListupfromPerpose(ref BS, goal.ToString());
            foreach (DataRowView row in tasks.customlistDV)
                Console.WriteLine("task of goal {0}: {1} {2}", goal, row["SID"], row["Namae"]);

            BS.datasetdrop("Pickuptable", "Pickuptable");
            cubes.PickupTodayTask(ref BS, task);
            BS.datasetdrop("Pickuptable", "Pickuptable");
            tasks.todaytaskListUp(ref BS);
            foreach (DataRowView row in tasks.customlistDV)
                Console.WriteLine("today: {0} {1}", row["SID"], row["Namae"]);

            MileStonerule milestones = new MileStonerule();
            BS.datasetdrop("MileStone", "MileStone");
            // Season 2 under the goal. The zeros leave SeasonPID, monthSID and monthPID unset,
            // since MileStoneMainrule writes only non-zero values.
            milestones.CreateMileStone(ref BS, DateTime.Today.Year, 2, 0, 0, 0, goal);
            goals.MilestoneSetfromPerpose(ref BS, goal);
            // Reads MileStone back, in milestone order, into the milestonetree table that the loop
            // prints.
            milestones.milestoneSort(ref BS, "milestonetree");
            foreach (DataRow row in BS.TAIMEIDS.Tables["milestonetree"].Rows)
                Console.WriteLine("milestone {0}: year {1}, season {2}, goal {3}", row["SID"], row["Year"], row["SeasonSID"], row["PID"]);
        }
    }
}
