using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using SeldaVex.SQLDataControlCE;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FlipTask.Tests
{
    /// <summary>
    /// Runs a test in a new empty working directory, where "\My Documents\CorePoint.sdf" lands.
    /// </summary>
    public class TempFolder : IDisposable
    {
        readonly string before = Directory.GetCurrentDirectory();
        public readonly string Path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "fliptask-" + Guid.NewGuid().ToString("N"));

        public TempFolder()
        {
            Directory.CreateDirectory(Path);
            Directory.SetCurrentDirectory(Path);
        }

        public void Dispose()
        {
            Directory.SetCurrentDirectory(before);
            try { Directory.Delete(Path, true); } catch (IOException) { }
        }
    }

    /// <summary>
    /// Answers each MessageBox that opens on this thread with the next queued result (OK when the
    /// queue is empty) and keeps its text.
    /// </summary>
    public class Dialogs : IDisposable
    {
        public readonly List<string> Seen = new List<string>();
        readonly Queue<DialogResult> answers;
        readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();

        public Dialogs(params DialogResult[] answers)
        {
            this.answers = new Queue<DialogResult>(answers);
            timer.Interval = 20;
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (f.GetType().Name != "MessageBoxForm" || !f.Visible) continue;
                    FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    Seen.Add(f.Text + ": " + (text == null ? "" : text.GetValue(f)));
                    f.DialogResult = this.answers.Count > 0 ? this.answers.Dequeue() : DialogResult.OK;
                    return;
                }
            };
            timer.Start();
        }

        public void Dispose()
        {
            timer.Stop();
            timer.Dispose();
        }
    }

    public static class Ui
    {
        public const string Db = @"\My Documents\CorePoint.sdf";

        public static object Get(object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
                if (f != null) return f.GetValue(o);
                PropertyInfo p = t.GetProperty(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
                if (p != null) return p.GetValue(o, null);
            }
            throw new MissingMemberException(o.GetType().Name, name);
        }

        public static object Call(object o, string name, params object[] args)
        {
            foreach (MethodInfo m in o.GetType().GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance))
                if (m.Name == name && m.GetParameters().Length == args.Length)
                    return m.Invoke(o, args);
            throw new MissingMethodException(o.GetType().Name, name);
        }

        /// <summary>Starts FlipTask as Program does and waits until the panels have slid in.</summary>
        public static global::FlipTask.FlipTask Start()
        {
            global::FlipTask.FlipTask form = new global::FlipTask.FlipTask();
            form.Show();
            Settle(form);
            return form;
        }

        public static void NewDatabase()
        {
            DBSetting setting = new DBSetting();
            setting.DBStartUpforInfoBox(Db);
            setting.DBSettingtablemake086(Db);
        }

        /// <summary>Reads the database file as a new BaseFormset does.</summary>
        public static DataTable Load(string table)
        {
            BaseFormset bs = new BaseFormset();
            bs.datasetdrop(table, table);
            return bs.TAIMEIDS.Tables[table];
        }

        /// <summary>
        /// Handles the form's messages until its start-up, animations and every one of its timers
        /// have finished, however long a busy machine takes; a form that never gets there fails.
        /// </summary>
        public static void Settle(global::FlipTask.FlipTask form)
        {
            DateTime limit = DateTime.Now.AddMinutes(5);
            do
            {
                if (DateTime.Now > limit)
                    throw new TimeoutException("FlipTask never settled.");
                Application.DoEvents();
                Thread.Sleep(5);
            }
            while (form.logic動作check || form.roundCheck || Timers(form));
        }

        static bool Timers(global::FlipTask.FlipTask form)
        {
            foreach (FieldInfo f in form.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance))
                if (f.FieldType == typeof(System.Windows.Forms.Timer) && ((System.Windows.Forms.Timer)f.GetValue(form)).Enabled) return true;
            return false;
        }

        static void Mouse(Control c, string what, int x, int y)
        {
            Call(c, "On" + what, new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
        }

        /// <summary>A tap on a panel's title label, as the stylus gives it.</summary>
        public static void Tap(global::FlipTask.FlipTask form, int row)
        {
            Label title = form.titlecheckBox[form.panelBoxRows[row]];
            Mouse(title, "MouseDown", 50, 5);
            Mouse(title, "MouseUp", 52, 6);
            Settle(form);
        }

        /// <summary>Presses on a panel's detail label, moves by (dx, dy) and lets go.</summary>
        public static void Swipe(global::FlipTask.FlipTask form, int row, int dx, int dy)
        {
            Label detail = form.detailPanaelBox[form.panelBoxRows[row]];
            Mouse(detail, "MouseDown", 20, 5);
            Point screen = detail.PointToScreen(new Point(20 + dx, 5 + dy));
            Cursor.Position = screen;
            Mouse(detail, "MouseMove", 20 + dx, 5 + dy);
            Settle(form);
            Mouse(detail, "MouseUp", 20 + dx, 5 + dy);
            Settle(form);
        }

        public static void Click(global::FlipTask.FlipTask form, string menuItem)
        {
            ((MenuItem)Get(form, menuItem)).PerformClick();
            Settle(form);
        }

        public static void Key(global::FlipTask.FlipTask form, Keys key)
        {
            Call(form, "OnKeyDown", new KeyEventArgs(key));
            Settle(form);
        }

        /// <summary>The SIDs of the shown rows, top to bottom; each panel must stand at its row.</summary>
        public static List<int> Rows(global::FlipTask.FlipTask form)
        {
            List<int> sids = new List<int>();
            int scroll = ((Panel)Get(form, "ObjectPanel")).AutoScrollPosition.Y;
            for (int row = 0; row < form.panelBoxRows.Length; row++)
            {
                int panel = form.panelBoxRows[row];
                if (panel < 0 || !form.panelBox[panel].Visible) continue;
                Assert.Equal(row * form.LocationPoint幅指定 + scroll, form.panelBox[panel].Location.Y);
                sids.Add(form.panelSID[panel]);
            }
            return sids;
        }

        public static int Selected(global::FlipTask.FlipTask form)
        {
            int panel = (int)Get(form, "selectpanelnumber");
            return panel < 0 ? -1 : form.panelSID[panel];
        }

        /// <summary>
        /// A new database as the first start makes it, and the form started on it. The samples all
        /// get the first one's Updatedate: made in one loop they share it, unless a busy machine
        /// passes a second between two of them, and 新規順 then no longer shows them in SID order.
        /// </summary>
        public static global::FlipTask.FlipTask StartOnSamples()
        {
            NewDatabase();
            BaseFormset bs = new BaseFormset();
            bs.datasetdrop("ObjectCube", "ObjectCube");
            DataRowCollection rows = bs.TAIMEIDS.Tables["ObjectCube"].Rows;
            foreach (DataRow row in rows)
                row["Updatedate"] = rows[0]["Updatedate"];
            bs.dataChange("ObjectCube", "ObjectCube");
            return Start();
        }
    }
}
