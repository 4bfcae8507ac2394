using System;
using System.Data;
using System.Data.SqlServerCe;
using System.Windows.Forms;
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
                Assert.Equal(1000, bs.MAXSID("keywordstable"));
                Assert.Equal(DateTime.Today, ((DateTime)row["Createdate"]).Date);

                row["Namae"] = "changed";
                bs.DataChangeUpdatedatePlus("keywordstable", row);
                row["Lookupcount"] = 2;
                bs.dataChange("keywordstable", "keywordstable");
                bs.datasetdrop("keywordstable", "keywordstable");
                Assert.Equal("changed", bs.TAIMEIDS.Tables["keywordstable"].Rows[0]["Namae"]);
                Assert.Equal(2, bs.TAIMEIDS.Tables["keywordstable"].Rows[0]["Lookupcount"]);

                bs.TAIMEIDS.Tables["keywordstable"].Rows[0].Delete();
                bs.dataChange("keywordstable", "keywordstable");
                bs.datasetdrop("keywordstable", "keywordstable");
                Assert.Equal(0, bs.MAXSID("keywordstable"));
            }
        }

        [Fact]
        public void DatesWrittenAsTextInAStatementReadBackAsDates()
        {
            using (new TempFolder())
            {
                Ui.NewDatabase();
                BaseFormsetDV bv = new BaseFormsetDV();
                Assert.True(new CeConnection().InsertSQL2("Insert into ObjectCube (Namae, period1, period2, Updatedate) values('a', '2024/3/5', ' 2024/3/5', '2024/12/01')"));
                bv.dvfilter = "SID = 1005";
                bv.datasetdropDV("ObjectCube", "ObjectCube");
                Assert.Equal(new DateTime(2024, 3, 5), bv.TAIMEIDV[0]["period1"]);
                Assert.Equal(new DateTime(2024, 3, 5), bv.TAIMEIDV[0]["period2"]);
                Assert.Equal(new DateTime(2024, 12, 1), bv.TAIMEIDV[0]["Updatedate"]);
                Assert.Equal(6, bv.ObjectAllCount);
                Assert.Equal(6, bv.ObjectNotCompleteTask);
            }
        }

        [Fact]
        public void ADatabaseMadeWithAnotherPasswordIsRefused()
        {
            using (new TempFolder())
            using (Dialogs d = new Dialogs())
            {
                new SqlCeEngine("Data Source = '" + Ui.Db + "'; LCID=1041; Password = other; Encrypt = TRUE;").CreateDatabase();
                BaseFormset bs = new BaseFormset();
                bs.datasetdrop("ObjectCube", "ObjectCube");
                Assert.Null(bs.TAIMEIDS.Tables["ObjectCube"]);
                Assert.Contains("同時アクセスエラー", d.Seen[0]);
                Assert.Throws<System.IO.IOException>(() => new DBSetting().DBStartUpforInfoBox(Ui.Db));
            }
        }

        [Fact]
        public void DBSQLRunsAStatementAndDropsATable()
        {
            using (new TempFolder())
            {
                Ui.NewDatabase();
                DBSQL sql = new DBSQL();
                sql.SQLクエリ実行(Ui.Db, "Update ObjectCube set Namae = 'run' where SID = 1002");
                Assert.Equal("run", Ui.Load("ObjectCube").Select("SID = 1002")[0]["Namae"]);
                sql.SQLクエリ実行(Ui.Db, sql.テーブル削除("k2ktable"));
                using (Dialogs d = new Dialogs())
                {
                    Assert.Null(Ui.Load("k2ktable"));
                    Assert.Single(d.Seen);
                }
            }
        }
    }
}
