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

        public static void Exec(string sql)
        {
            SQLite.ExecuteSql(sql);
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
