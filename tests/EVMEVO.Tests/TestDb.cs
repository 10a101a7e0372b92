using System;
using System.Diagnostics;
using System.IO;
using EVMEVO.BaseClass;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace EVMEVO.Tests
{
    /// <summary>A fresh database built from the shipped schema and example data, used by the program's own SQLite classes.</summary>
    public static class TestDb
    {
        public static readonly string Data = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "data"));

        public static string Create(bool example = true)
        {
            string db = Path.Combine(Path.GetTempPath(), "evmevo-" + Guid.NewGuid().ToString("N") + ".db");
            Sqlite3(db, "zBeiDou.sql");
            if (example)
                Sqlite3(db, "example.sql");
            SQLite.connectionString = "data source=" + db;
            return db;
        }

        /// <summary>The program's subject, created and loaded from the current database as at start.</summary>
        public static void LoadSubject()
        {
            Global.Subject = new EVMEVO.Subject.R2Office();
            Global.Subject.ReInit();
        }

        /// <summary>The program's settings (EVMEVO.Settings.Default).</summary>
        public static System.Configuration.ApplicationSettingsBase Settings
        {
            get { return (System.Configuration.ApplicationSettingsBase)typeof(Global).Assembly.GetType("EVMEVO.Settings").GetProperty("Default").GetValue(null); }
        }

        public static void Exec(string sql)
        {
            SQLite.ExecuteSql(sql);
        }

        /// <summary>Runs a call that shows modal forms. Each new one is given to <paramref name="handle"/>; where that returns false it is
        /// answered with <paramref name="answer"/>. Gives the forms' texts, in the order they opened.</summary>
        public static System.Collections.Generic.List<string> AnswerModals(Action call, Func<System.Windows.Forms.Form, bool> handle = null, System.Windows.Forms.DialogResult answer = System.Windows.Forms.DialogResult.OK)
        {
            var seen = new System.Collections.Generic.List<string>();
            var handled = new System.Collections.Generic.HashSet<System.Windows.Forms.Form>();
            var timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                System.Windows.Forms.Form modal = null;
                foreach (System.Windows.Forms.Form f in System.Windows.Forms.Application.OpenForms)
                    if (f.Modal && f.Visible && !handled.Contains(f))
                        modal = f;
                if (modal == null)
                    return;
                handled.Add(modal);
                seen.Add(modal.Text + "|" + string.Join("|", AllTexts(modal)));
                // Handled after the tick, so that boxes the handler opens are answered too.
                modal.BeginInvoke((Action)(() =>
                {
                    if (handle == null || !handle(modal))
                        modal.DialogResult = answer;
                }));
            };
            timer.Start();
            try { call(); }
            finally { timer.Dispose(); }
            return seen;
        }

        static System.Collections.Generic.IEnumerable<string> AllTexts(System.Windows.Forms.Control c)
        {
            foreach (System.Windows.Forms.Control child in c.Controls)
            {
                yield return child.Text;
                foreach (string t in AllTexts(child)) yield return t;
            }
        }

        static void Sqlite3(string db, string file)
        {
            var psi = new ProcessStartInfo("sqlite3", "\"" + db + "\"") { RedirectStandardInput = true, UseShellExecute = false };
            using (var p = Process.Start(psi))
            {
                p.StandardInput.Write(File.ReadAllText(Path.Combine(Data, file)));
                p.StandardInput.Close();
                p.WaitForExit();
                Assert.Equal(0, p.ExitCode);
            }
        }
    }
}
