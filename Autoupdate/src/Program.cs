/*
 * Runs the updater only when started with the argument Setup. It reads a file list from
 * ServerHelper and downloads each listed file whose local version differs into the working
 * directory. It then checks a separate papers entry against the BuildVersion stored in SQLite and
 * re-downloads it when out of date. Both downloads use the same retry loop, errors appear in
 * message boxes without stopping the run, and the program ends by starting EVMEVO.Setup.exe with
 * "Setup start".
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace EVMEVO.Update
{
    public class Program
    {
        static void Main(string[] args)
        {
            // Any other start, including no arguments, shows a notice and exits before anything is
            // changed.
            if (args.Length == 0 || args[0] != "Setup")
            {
                MessageBox.Show("请在GalviTraHelper中运行更新程序！");
                return;
            }

            WriteLog("程序开始运行！");

            string latestVersion = ServerHelper.GetLatestVersion();
            WriteLog(GetString(216) + latestVersion);

            // An empty or null reply skips the file update and goes straight to the papers check.
            if (!string.IsNullOrEmpty(latestVersion))
            {
                var files = new JsonObject(latestVersion);
                for (int i = 0; i < files.GetCollection().Count; i++)
                {
                    var file = files.GetCollection()[i];
                    // The local path is the working directory plus GetString(284) and the entry's
                    // value under key GetString(290); entries resolving outside that directory are
                    // skipped.
                    var targetDestPath = System.Environment.CurrentDirectory + GetString(284) + file.GetValue(GetString(290)); //本地文件
                    if (!IsInsideDirectory(targetDestPath, System.Environment.CurrentDirectory))
                    {
                        continue;
                    }
                    // A missing file yields a null version; when the local version equals the
                    // entry's Version, the file is left alone.
                    var fileVersion = File.Exists(targetDestPath) ? FileVersionInfo.GetVersionInfo(targetDestPath).FileVersion : null;
                    if (fileVersion == file.GetValue("Version"))
                    {
                        continue;
                    }

                    // The old file is removed first so the File.Exists check after the download
                    // only sees the new copy; File.Delete does nothing when the file is absent.
                    File.Delete(targetDestPath);

                    //下载更新文件
                    int retry = 3;
                    while (true)
                    {
                        try
                        {
                            // retry passes the check at 3, 2, 1 and 0 before going negative, so
                            // there are up to four attempts. Each failure shows the exception, and
                            // after the last attempt the file may stay missing.
                            if (retry-- < 0) break;
                            using (WebClient webClient = new WebClient())
                                webClient.DownloadFile(file.GetValue(GetString(312)), targetDestPath);
                            if (File.Exists(targetDestPath)) break;
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.ToString());
                        }
                    }
                }
            }

            WriteLog(GetString(324));
            string papersJson = ServerHelper.GetLatestPapers();
            WriteLog(GetString(390) + papersJson);

            var hasRemoteVersion = !string.IsNullOrEmpty(papersJson); //远程更新文件
            if (hasRemoteVersion)
            {
                // Only the first element is used, so the reply is expected to hold at least one
                // entry.
                var papers = new JsonObject(papersJson).GetCollection()[0];
                WriteLog(GetString(456));

                var versionCurrent = SQLite.QueryOne("select value from System_Parameter where code='BuildVersion'");//程序当前的版本
                WriteLog(GetString(580) + versionCurrent);

                var papersFile = System.Environment.CurrentDirectory + GetString(644); //更新时生成的文件

                // The papers file is fetched again when the stored BuildVersion differs, the file
                // is missing, or it is under 1000 bytes.
                if (versionCurrent != papers.GetValue("Version") || !File.Exists(papersFile) || new FileInfo(papersFile).Length < 1000L)
                {
                    File.Delete(papersFile);

                    int retry = 3;
                    while (true)
                    {
                        try
                        {
                            if (retry-- < 0) break;
                            using (WebClient webClient = new WebClient())
                                webClient.DownloadFile(papers.GetValue(GetString(312)), papersFile);
                            if (File.Exists(papersFile))
                            {
                                //清除已经执行过的数据
                                var version = papers.GetValue("Version") ?? "";
                                // Single quotes are doubled to keep the version inside the SQL
                                // string literal; the rows are deleted only after a download
                                // succeeds.
                                SQLite.ExecuteSql("delete from System_Upgrade_Log where version='" + version.Replace("'", "''") + "'");
                                break;
                            }
                        }
                        catch (System.Exception ex)
                        {
                            MessageBox.Show(ex.ToString());
                        }
                    }
                }
            }

            MessageBox.Show(GetString(750));
            // The setup program is started whether or not any download succeeded.
            System.Diagnostics.Process.Start(System.Environment.CurrentDirectory + @"\EVMEVO.Setup.exe", @"Setup start");
        }

        /// <summary>
        /// 写日志信息
        /// </summary>
        /// <param name="msg"></param>
        public static void WriteLog(string msg)
        {

            // The log file sits next to the executable; outside a debug setup the call returns
            // without writing.
            string path = Application.StartupPath + "\\EVMEVO.log";
            if (!IsDebug())
            {
                return;
            }

            // Each call opens the file in append mode, writes one timestamped line and closes it
            // again.
            StreamWriter sw = new StreamWriter(path, true);
            sw.WriteLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " | " + msg);
            sw.Close();
        }

        /// <summary>
        /// 判断是否为调试环境
        /// </summary>
        /// <returns></returns>
        public static bool IsDebug()
        {
            // A debug setup is recognised only by a Program.cs file lying next to the executable.
            return File.Exists(Application.StartupPath + "\\Program.cs");
        }

        private static bool IsInsideDirectory(string path, string baseDir)
        {
            try
            {
                string fullBase = Path.GetFullPath(baseDir);
                // The trailing separator keeps a sibling such as C:\app2\x.dll from matching the
                // base C:\app by prefix.
                if (!fullBase.EndsWith(Path.DirectorySeparatorChar.ToString()))
                {
                    fullBase += Path.DirectorySeparatorChar;
                }
                string fullPath = Path.GetFullPath(path);
                // Both paths are normalised first, so C:\app\..\x.dll becomes C:\x.dll and fails;
                // the base itself also fails, since it lacks the trailing separator.
                return fullPath.StartsWith(fullBase, StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception)
            {
                // A path that GetFullPath rejects counts as outside, so its entry is skipped.
                return false;
            }
        }

        internal static string GetString(int id)
        {
            // The text for each numeric id comes from
            // btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA.
            return btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(id);
        }
    }
}
