/*
 * Checks SeldaVex's data access on a new database in a temporary folder. Rows saved through the
 * DataSet come back numbered, defaulted, changed and deleted. DBSQL runs raw statements, including
 * a table drop.
 */
using System;
using System.Data;
using SeldaVex.SQLDataControlCE;
using Xunit;

namespace FlipTask.Tests
{
    public class DataAccessTests
    {
        [Fact]
        public void RowsSavedThroughTheDataSetAreNumberedDefaultedChangedAndDeleted()
        {
            using (new TempFolder())
            {
                Ui.NewDatabase();
                BaseFormset bs = new BaseFormset();
                bs.datasetdrop("keywordstable", "keywordstable");
                DataRow row = bs.TAIMEIDS.Tables["keywordstable"].NewRow();
                row["Namae"] = "goal";
                bs.TAIMEIDS.Tables["keywordstable"].Rows.Add(row);
                bs.dataChange("keywordstable", "keywordstable");
                bs.datasetdrop("keywordstable", "keywordstable");

                row = bs.TAIMEIDS.Tables["keywordstable"].Rows[0];
                // The first saved row took SID 1000 from the database's numbering, and the
                // database filled Createdate with today's date.
                Assert.Equal(1000, bs.MAXSID("keywordstable"));
                Assert.Equal(DateTime.Today, ((DateTime)row["Createdate"]).Date);

                row["Namae"] = "changed";
                bs.DataChangeUpdatedatePlus("keywordstable", row);
                row["Lookupcount"] = 2;
                bs.dataChange("keywordstable", "keywordstable");
                bs.datasetdrop("keywordstable", "keywordstable");
                Assert.Equal("changed", bs.TAIMEIDS.Tables["keywordstable"].Rows[0]["Namae"]);
                Assert.Equal(2, bs.TAIMEIDS.Tables["keywordstable"].Rows[0]["Lookupcount"]);
                // MAXSID reads the loaded table, not the database, so an unsaved SID of 40000 is
                // returned at once. RejectChanges undoes it so the delete below removes the stored
                // row.
                bs.TAIMEIDS.Tables["keywordstable"].Rows[0]["SID"] = 40000;
                Assert.Equal(40000, bs.MAXSID("keywordstable"));
                bs.TAIMEIDS.Tables["keywordstable"].RejectChanges();

                bs.TAIMEIDS.Tables["keywordstable"].Rows[0].Delete();
                bs.dataChange("keywordstable", "keywordstable");
                bs.datasetdrop("keywordstable", "keywordstable");
                // With the only row deleted, MAXSID of the empty table is 0.
                Assert.Equal(0, bs.MAXSID("keywordstable"));
            }
        }

        [Fact]
        public void DBSQLRunsAStatementAndDropsATable()
        {
            using (new TempFolder())
            {
                Ui.NewDatabase();
                DBSQL sql = new DBSQL();
                // SID 1002 is one of the sample ObjectCube rows in the new database.
                sql.SQLクエリ実行(Ui.Db, "Update ObjectCube set Namae = 'run' where SID = 1002");
                Assert.Equal("run", Ui.Load("ObjectCube").Select("SID = 1002")[0]["Namae"]);
                sql.SQLクエリ実行(Ui.Db, sql.テーブル削除("k2ktable"));
                using (Dialogs d = new Dialogs())
                {
                    // Loading the dropped table gives null and shows exactly one dialog, whose
                    // text holds that error.
                    Assert.Null(Ui.Load("k2ktable"));
                    Assert.Contains("同時アクセスエラー", Assert.Single(d.Seen));
                }
            }
        }
    }
}
