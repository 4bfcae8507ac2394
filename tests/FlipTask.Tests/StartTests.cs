/*
 * Runs the start-up twice inside one TempFolder scope and checks what carries over between runs.
 * The first run is answered Yes then OK, and must show exactly two messages, set the default menu
 * checks and seed the tables. The second run must show no dialog and raise LoadCount from 1 to 2.
 */
using System.Data;
using System.IO;
using System.Windows.Forms;
using SeldaVex.SQLDataControlCE;
using Xunit;

namespace FlipTask.Tests
{
    public class StartTests
    {
        [Fact]
        public void FirstStartCreatesTheDatabaseAndSecondStartCountsIt()
        {
            using (new TempFolder())
            {
                // Answers are given in order: Yes to the creation prompt, then OK to the
                // completion message.
                using (Dialogs d = new Dialogs(DialogResult.Yes, DialogResult.OK))
                {
                    var form = Ui.Start();
                    Assert.Equal(2, d.Seen.Count);
                    Assert.Contains("データベースを新規作成します", d.Seen[0]);
                    Assert.Contains("完了できました", d.Seen[1]);
                    Assert.Equal(3, ((BaseFormsetDV)Ui.Get(form, "BV")).TAIMEIDV.Count);
                    Assert.True(((MenuItem)Ui.Get(form, "TaskOnlyItem")).Checked);
                    Assert.False(((MenuItem)Ui.Get(form, "InfoOnlyMenuItem")).Checked);
                    Assert.True(((MenuItem)Ui.Get(form, "periodcheck")).Checked);
                    form.Close();
                }
                Assert.True(File.Exists(Ui.Db));
                DataTable cube = Ui.Load("ObjectCube");
                // The seeded rows carry consecutive SIDs starting at 1000.
                Assert.Equal(new[] { 1000, 1001, 1002, 1003, 1004 }, new[] { (int)cube.Rows[0]["SID"], (int)cube.Rows[1]["SID"], (int)cube.Rows[2]["SID"], (int)cube.Rows[3]["SID"], (int)cube.Rows[4]["SID"] });
                DataTable setting = Ui.Load("settingtable");
                Assert.Equal(1000, (int)setting.Rows[0]["SID"]);
                Assert.Equal(1, (int)setting.Rows[0]["sort"]);
                Assert.Equal(1, (int)Ui.Load("Statustable").Rows[0]["LoadCount"]);

                // No answers are queued here, so any dialog at all would appear in Seen and fail
                // the check below.
                using (Dialogs d = new Dialogs())
                {
                    var form = Ui.Start();
                    Assert.Empty(d.Seen);
                    form.Close();
                }
                // Each start adds one to the stored counter.
                Assert.Equal(2, (int)Ui.Load("Statustable").Rows[0]["LoadCount"]);
            }
        }
    }
}
