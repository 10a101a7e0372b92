/*
 * Checks a server for newer program files and question papers and downloads changed files into the
 * working directory. UpdateFiles asks ServerHelper for a JSON list, compares each entry with the
 * local copy and downloads the files that differ. CheckModuleUpdate and CheckPapersUpdate only
 * report whether an update is due and do not download anything. On failure, both check methods
 * show a message box and write the raw response and the exception into tb_bug_log through
 * RecordError.
 */
using System;
using System.Linq;
using System.Net;
using System.IO;
using System.Diagnostics;
using EVMEVO.BaseClass;
using Environment = System.Environment;
using System.Windows.Forms;


namespace EVMEVO
{
    public class Update
    {
        public static void UpdateFiles()
        {
            WebClient client = null;
            try
            {
                // An empty or null response skips all work, and any exception anywhere is
                // swallowed by the outer catch, so this method never reports failure to its
                // caller.
                String response = ServerHelper.GetUpdateFiles();

                if (!String.IsNullOrEmpty(response))
                {
                    JsonObject jsonObject = new JsonObject(response);
                    if (jsonObject.GetCollection() != null)
                    {
                        for (int i = 0; i < jsonObject.GetCollection().Count; i++)
                        {
                            JsonObject jsonItem = jsonObject.GetCollection()[i];
                            /*
                             * 此处做文件更新
                             */
                            string filepath = Environment.CurrentDirectory + "/" + jsonItem.GetValue("Directory") + "/" + jsonItem.GetValue("FileName");
                            // Entries whose Directory or FileName resolve outside the working
                            // directory, such as a Directory of "..", are skipped before anything
                            // is deleted or written.
                            if (!IsInsideFolder(filepath, Environment.CurrentDirectory))
                                continue;
                            string curversion = "0.0.0.0";
                            if (File.Exists(filepath))
                                curversion = new FileInfo(filepath).Length.ToString();
                            if (curversion != jsonItem.GetValue("Version"))
                            {
                                try
                                {
                                    // The old file is removed first, and any failure to delete it
                                    // is ignored so that the download is still attempted.
                                    File.Delete(filepath);
                                    
                                }
                                catch
                                {

                                }

                                // Up to four download attempts are made; the loop stops as soon as
                                // the file exists after a download, and exceptions from a failed
                                // attempt only move on to the next try.
                                for (int j = 0; j < 4; j++)
                                {
                                    try
                                    {
                                        using (client = new WebClient())
                                            client.DownloadFile(jsonItem.GetValue("Path"), filepath);
                                        if (File.Exists(filepath))
                                            break;
                                    }
                                    catch
                                    {
                                    }
                                }
                             }

                         }
                    }
                }

            }
            catch
            {
            }

        }
        /*更新程序模块*/
        public static Boolean CheckModuleUpdate()
        {
            Boolean result = false;
            String response = "";
            try
            {
                Utility.WriteLog("- Update.CheckModuleUpdate Start -",true);
                response = ServerHelper.GetLatestVersion();
                Utility.WriteLog("- CheckModuleUpdate Response: " + response, true);

                if (!String.IsNullOrEmpty(response))
                {
                    JsonObject jsonObject = new JsonObject(response);
                    // A null collection throws here and ends in the catch below, which returns
                    // false.
                    for (int i = 0; i < jsonObject.GetCollection().Count; i++)
                    {
                        JsonObject jsonItem = jsonObject.GetCollection()[i];
                        String curpath = Environment.CurrentDirectory + "/" + jsonItem.GetValue("FileName");
                        // FileVersionInfo.GetVersionInfo throws FileNotFoundException for a listed
                        // file that is missing locally, which sends control to the catch instead
                        // of reporting an update.
                        String curversion = FileVersionInfo.GetVersionInfo(curpath).FileVersion;
                        if (curversion != jsonItem.GetValue("Version"))
                        {
                            Utility.WriteLog("- IsLocalFileNeedUpdate ? " + curversion, true);
                            result = true;
                            // Returns at the first differing file, so later entries are not
                            // checked and the End log line is not written.
                            return result;
                        }
                    }
                }
                else
                {
                    // An empty response is turned into an exception so that it shares the message
                    // box and error-logging path.
                    throw new Exception();
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("检查升级错误");
                RecordError(response);
                RecordError(e.ToString());
            }
            Utility.WriteLog("- Update.CheckModuleUpdate End -", true);
            return result;
        }
        private static bool IsInsideFolder(string path, string folder)
        {
            try
            {
                // The trailing separator makes a folder such as C:\app match C:\app\x but not
                // C:\app2\x, and OrdinalIgnoreCase matches Windows path casing.
                string root = Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
                return Path.GetFullPath(path).StartsWith(root, StringComparison.OrdinalIgnoreCase);
            }
            catch
            {
                // Paths that GetFullPath rejects count as outside the folder.
                return false;
            }
        }
        static void RecordError(string s)
        {
            // Single quotes are doubled so the text stays inside the SQL literal, null becomes an
            // empty string, and the "s" format gives a sortable timestamp that SQLite's datetime()
            // accepts.
            SQLite.ExecuteSql("insert into tb_bug_log (logtxt,logdatetime) values ('" + (s ?? "").Replace("'", "''") + "',datetime('" + DateTime.Now.ToString("s") + "'))");
        }
        public static Boolean CheckPapersUpdate()
        {
            Boolean result = false;
            String response = "";
            try
            {
                Utility.WriteLog("- Update.CheckPapersUpdate Start -", true);
                response = ServerHelper.GetLatestPapers();
                Utility.WriteLog("- CheckPapersUpdate Response: " + response, true);
                
                if (!String.IsNullOrEmpty(response))
                {
                    JsonObject jsonObject = new JsonObject(response);

                    //0 latestPapers
                    JsonObject jsonItem = jsonObject.GetCollection()[0];
                    //1 Papers version now
                    String data = SQLiteUser.QueryOne($"select latestpapers from latestpaper");
                    String curpath = Environment.CurrentDirectory + "/papers/imgs.db";

                    
                    
                    // An update is due if the stored version differs, imgs.db is missing, or
                    // imgs.db is under 1000 bytes.
                    if ((data != jsonItem.GetValue("Version")) || !File.Exists(curpath) || new FileInfo(curpath).Length < 1000)
                    {
                        Utility.WriteLog("- CheckPapersUpdate Checked Update Date: " + data, true);
                        result = true;
                        return result;
                    }
                    
                }
                else
                {
                    throw new Exception();
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("检查题库升级错误");
                RecordError(response);
                RecordError(e.ToString());
            }

            Utility.WriteLog("- Update.CheckPapersUpdate End -", true);
            return result;
        }
    }
}
