using System;
using System.Collections.Generic;
using System.Data;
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

        public static void Pump(int ms)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(5);
            }
        }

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

        public static void Set(object o, string name, object value)
        {
            o.GetType().GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).SetValue(o, value);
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
            DateTime end = DateTime.Now.AddSeconds(20);
            while (DateTime.Now < end && (((System.Windows.Forms.Timer)Get(form, "timerFormLoad")).Enabled || form.logic動作check))
            {
                Application.DoEvents();
                Thread.Sleep(5);
            }
            Pump(200);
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
    }
}
