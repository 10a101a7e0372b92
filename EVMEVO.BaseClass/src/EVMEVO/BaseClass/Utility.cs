/*
 * Static helpers used across the program: a label lookup for QuestionType values, string extension
 * methods that read values from JSON text, parse numbers leniently, compare and pad, a row check
 * for DataTable, a zip extractor built on SharpZipLib's ZipInputStream, and an append-only text
 * logger. The methods keep no shared state. The comparison and Add helpers all go through ToInt or
 * ToFloat, so text that does not parse counts as zero. WriteLog writes only when IsDebug returns
 * true.
 */
using System;
using System.IO;
using System.Text;
using System.Runtime.CompilerServices;
using ICSharpCode.SharpZipLib.Zip;

namespace EVMEVO.BaseClass
{
    public static class Utility
    {
        /// <summary>
        /// Maps each QuestionType to a fixed label. Modify returns the same label as WordOper, and
        /// any value not listed falls to default and yields an empty string, so callers must handle
        /// "".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        /// <summary>
        /// 根据题目类型获得其文件名或路径名
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static string GetTypeName(QuestionType type)
        {
            string result = "";
            switch (type)
            {
                case QuestionType.MultiChoises:
                    result = "多选题";
                    break;
                case QuestionType.Choises:
                    result = "单选题";
                    break;
                case QuestionType.FillIn:
                    result = "填空题";
                    break;
                case QuestionType.SimpleApply:
                    result = "简单应用题";
                    break;
                case QuestionType.MultipleApply:
                    result = "综合应用题";
                    break;
                case QuestionType.BasicOper:
                    result = "基本操作题";
                    break;
                case QuestionType.PPTOper:
                    result = "PPT操作题";
                    break;
                case QuestionType.WordOper:
                    result = "Word操作题";
                    break;
                case QuestionType.ExcelOper:
                    result = "Excel操作题";
                    break;
                case QuestionType.Design:
                    result = "操作题";
                    break;
                case QuestionType.Modify:
                    result = "Word操作题";
                    break;
                case QuestionType.UncertainChoise:
                    result = "不定项选择题";
                    break;
                default:
                    result = "";
                    break;
            }
            return result;
        }

        /// <summary>
        /// The JsonObject is built outside the try, so an exception while parsing the text reaches
        /// the caller; only a failure inside GetValue is turned into an empty string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetMsg(this string result, string key)
        {
            JsonObject config = new JsonObject(result);
            try
            {
                return config.GetValue(key);
            }
            catch
            {
                return "";
            }


        }

        /// <summary>
        /// Reads key from the section named strSection in the JSON text, whether that section is a
        /// single object or a collection of objects.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetMsg(this string strInfo, string strSection, string key)
        {
            string result;

            


            JsonObject obj = new JsonObject(strInfo);
            try
            {
                // A single object wins over a collection. For a collection, only its first element
                // is read, and an empty or missing collection gives "". The JsonObject constructor
                // runs outside the try, so parse errors still propagate.
                if (obj.GetJson(strSection) != null)
                {
                    result = obj.GetJson(strSection).GetValue(key);
                }
                else if (obj.GetCollection(strSection) != null && obj.GetCollection(strSection).GetCollection() != null && obj.GetCollection(strSection).GetCollection().Count > 0)
                {
                    result = obj.GetCollection(strSection).GetCollection()[0].GetValue(key);
                }
                else
                {
                    result = "";
                }
            }
            catch (Exception e)
            {
                result = "";
            }
            return result;
        }

        /// <summary>
        /// Lenient parse: TryParse leaves result at 0 when s is null, empty, non-numeric or out of
        /// int range, so "abc" and "" both become 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int ToInt(this string s)
        {
            int result;
            int.TryParse(s, out result);
            return result;
        }

        /// <summary>
        /// Same lenient rule as ToInt, giving 0 on failure. float.TryParse without a culture
        /// argument uses the current culture, so the decimal separator depends on the machine
        /// settings.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static float ToFloat(this string s)
        {
            float result;
            float.TryParse(s, out result);
            return result;
        }

        #region 比较   20160428 Add

        /// <summary>
        /// The int comparisons treat unparsable text as 0. For example, "abc".lt(1) is true,
        /// because 0 &lt; 1, and "".ge(0) is also true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool lt(this string s, int n)
        {
            return ToInt(s) < n;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool le(this string s, int n)
        {
            return ToInt(s) <= n;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool gt(this string s, int n)
        {
            return ToInt(s) > n;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool ge(this string s, int n)
        {
            return ToInt(s) >= n;
        }

        /// <summary>
        /// The float overloads are chosen when the argument is a float, such as 2.5f; an int
        /// literal picks the int overload above, which parses s as an int instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool lt(this string s, float n)
        {
            return ToFloat(s) < n;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool le(this string s, float n)
        {
            return ToFloat(s) <= n;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool gt(this string s, float n)
        {
            return ToFloat(s) > n;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool ge(this string s, float n)
        {
            return ToFloat(s) >= n;
        }

        /// <summary>
        /// Unparsable s counts as 0, so "x".Add(3) returns 3. The sum wraps on int overflow unless
        /// checked arithmetic is enabled.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int Add(this string s, int b)
        {
            return s.ToInt() + b;
        }

        #endregion

        #region 用指定字符填充字符串  20160428 Add

        /// <summary>
        /// Builds a string of n spaces by repeated concatenation. When n is zero or negative the
        /// loop never runs and "" is returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string Repeat(int n)
        {
            string result = "";

            for (int i = 0; i < n; i++)
            {
                result = result + " ";
            }

            return result;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Format(this string s, int nLen)
        {
            // Pads s with spaces until its byte length in Encoding.Default reaches nLen. For
            // example, "ab" with nLen 5 gives "ab" plus 3 spaces. When s is already nLen bytes or
            // longer, nothing is added and nothing is cut.
            int cnt = Encoding.Default.GetBytes(s).Length; //中文为2字节，字母为1个字节
            return s + Repeat(nLen - cnt);
        }

        #endregion

        #region 是否有数据行  20160428 Add

        /// <summary>
        /// True when the table is null, its Rows is null, or it has no rows. The short-circuit
        /// order keeps dt.Rows.Count from being read on a null table.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsNull(this System.Data.DataTable dt)
        {
            return !(dt != null && dt.Rows != null) || dt.Rows.Count == 0;
        }

        #endregion


        #region 解压Zip
        /// <summary>
        /// 解压Zip文件
        /// </summary>
        /// <param name="zipedFile">需解压的zip文件</param>
        /// <param name="strDirectory">解压目标文件夹，文件夹不存在则会自动创建</param>
        /// <param name="err">输出信息</param>
        /// <param name="password">压缩文件密码，为空时为无密码压缩文件</param>
        /// <param name="overWrite">是否覆盖目标存在文件，true为强制覆盖 false为不覆盖</param>
        /// <returns>成功返回true失败返回false</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool UnZip(string zipedFile, string strDirectory, out string err, string password = "", bool overWrite = true)
        {
            // err stays empty on success. It is set only on the two paths that return false: a
            // file that cannot be opened, or a wrong password.
            err = "";

            // The ArgumentException message is the offending argument itself, so for null or ""
            // the message carries no text.
            if (String.IsNullOrEmpty(zipedFile))
                throw (new ArgumentException(zipedFile));

            if (String.IsNullOrEmpty(strDirectory))
                throw (new ArgumentException(strDirectory));

            // Later paths are built by plain concatenation, so the target folder must end with a
            // backslash.
            if (!strDirectory.EndsWith("\\"))
            {
                strDirectory += "\\";
            }

            try
            {
                // Opening and closing the archive once turns an IOException, such as a locked or
                // missing file, into a false result with err set, instead of an exception.
                using (Stream stream = File.OpenRead(zipedFile))
                {
                    stream.Close();
                }
            }
            catch (IOException ex)
            {
                err = ex.Message;
                return false;
            }

            try
            {
                using (ZipInputStream zipfiles = new ZipInputStream(File.OpenRead(zipedFile)))
                {
                    // Password is set before the first GetNextEntry so that encrypted entries can
                    // be read; an empty string means no password.
                    zipfiles.Password = password;
                    ZipEntry theEntry;
                    while ((theEntry = zipfiles.GetNextEntry()) != null)
                    {
                        string directoryName = string.Empty;
                        // An entry at the archive root gets an empty directory name plus a
                        // backslash, so its path holds a doubled separator. An entry with an empty
                        // name gets no directory part.
                        if (theEntry.Name != "")
                        {
                            //获取目录名(如果有)
                            directoryName = Path.GetDirectoryName(theEntry.Name) + @"\";//目录名

                        }
                        string fileName = Path.GetFileName(theEntry.Name);//文件名
                        //跳过会落到目标文件夹之外的项(如名称中含有 ..)
                        if (!Path.GetFullPath((strDirectory + directoryName + fileName).Replace('\\', Path.DirectorySeparatorChar)).StartsWith(Path.GetFullPath(strDirectory.Replace('\\', Path.DirectorySeparatorChar))))
                            continue;
                        // The folder is created even when the file is later skipped because it
                        // exists and overWrite is false. Directory entries have an empty file
                        // name, so only the folder is made for them.
                        Directory.CreateDirectory(strDirectory + directoryName); //创建目录
                        if (fileName != String.Empty)
                        {
                            // An existing file is replaced only when overWrite is true.
                            // File.Create truncates the old content before the entry is copied in.
                            if (!File.Exists(strDirectory + directoryName + fileName) || overWrite)
                            {
                                using (FileStream streamWriter = File.Create(strDirectory + directoryName + fileName))
                                {
                                    byte[] data = new byte[2048];
                                    int size;
                                    // Copies the current entry in 2048-byte blocks; Read returns 0
                                    // at the end of the entry, which ends the loop.
                                    size = zipfiles.Read(data, 0, data.Length);
                                    while (true)
                                    {
                                        if (size > 0)
                                        {
                                            streamWriter.Write(data, 0, size);
                                        }
                                        else
                                        {
                                            break;
                                        }
                                        size = zipfiles.Read(data, 0, data.Length);
                                    }
                                    streamWriter.Close();
                                }
                            }
                        }
                    }

                    zipfiles.Close();
                }

            }
            catch (IOException ex)
            {
                // Rethrowing keeps only the message of the original IOException and drops its type
                // details and stack.
                throw (new IOException(ex.Message));
            }
            catch (Exception ex)
            {
                // The wrong-password case is recognised only by matching the exception message
                // text; it returns false with err set. Any other error is rethrown as a plain
                // Exception with the same message.
                if (ex.Message.Contains("A wrong password was used for decryption."))
                {
                    err = "解密码:" + zipedFile;
                    return false;
                }
                else
                {
                    throw (new Exception(ex.Message));
                }
            }
            return true;

        }


        /// <summary>
        /// Takes the executing assembly's location, cuts it at the last backslash to get its folder
        /// with a trailing backslash, and returns File.Exists for that path. Any exception, such as
        /// a location with no backslash, gives false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool IsDebug()
        {
            try
            {
                string s = System.Reflection.Assembly.GetExecutingAssembly().Location;
                string s1 =  s.Substring(0, s.LastIndexOf(@"\")) + @"\";
                return File.Exists(s1);
            }
            catch
            {
                return false;
            }
        }

        #endregion

        #region 写日志  20160428add

        /// <summary>
        /// 写入软件日志
        /// </summary>
        /// <param name="msg">日志信息</param>
        /// <param name="bNeedDate">是否需要输出产生日期</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteLog(string msg, bool bNeedDate = true)
        {
            // When IsDebug returns false, the method returns before any file is touched.
            bool bLog = IsDebug();//避免将PDB也发布出去

            if(!bLog)
            {
                return;
            }

            try
            {
                string strTest = System.Reflection.Assembly.GetExecutingAssembly().Location;

                // Appends one line to soft_log.txt in the assembly's folder, prefixed with a
                // yyyy-MM-dd HH:mm:ss timestamp when bNeedDate is true. Every exception is
                // swallowed, so a failed write is silent.
                string strFilePath =  strTest.Substring(0, strTest.LastIndexOf(@"\")) + @"\soft_log.txt";
                StreamWriter objSW = null;
                objSW = new StreamWriter(strFilePath, true);
                objSW.WriteLine((bNeedDate ? DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " : " : "") + msg);//文本日志
                objSW.Close();
            }
            catch
            {
            }
        }

        #endregion
    }
}
