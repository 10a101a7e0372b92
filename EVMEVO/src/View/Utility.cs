/*
 * Holds static helpers that turn protocol strings into usable values: parsing numbers, comparing
 * and adding them, reading keys from JSON text, padding text to a byte width, and naming question
 * types. Every literal text these helpers produce comes through GetString by numeric id, so
 * labels, padding, log paths and formats all share that one lookup. The string helpers are
 * extension methods built on ToInt, so they all treat unparsable input as zero. Logging runs only
 * while a marker file sits next to the executable, and IsDebug re-checks for it on each call.
 */
namespace EVMEVO.View
{

    /// <summary>
    /// 根据发送的既定格式数据，返回需要的参数消息
    /// </summary>
    public static class Utility
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        /// <summary>
        /// 返回题型
        /// </summary>
        public static string GetTypeName(EVMEVO.BaseClass.QuestionType type)
        {
            string name;
            // Twelve enum members are mapped, each to its own GetString id.
            switch (type)
            {
                case EVMEVO.BaseClass.QuestionType.cloze:
                    name = GetString(6618);
                    break;
                case EVMEVO.BaseClass.QuestionType.positionTest:
                    name = GetString(6676);
                    break;
                case EVMEVO.BaseClass.QuestionType.listM:
                    name = GetString(6630);
                    break;
                case EVMEVO.BaseClass.QuestionType.Choises:
                    name = GetString(6642);
                    break;
                case EVMEVO.BaseClass.QuestionType.programming:
                    name = GetString(6664);
                    break;
                case EVMEVO.BaseClass.QuestionType.coding:
                    name = GetString(6700);
                    break;
                case EVMEVO.BaseClass.QuestionType.programmingFill:
                    name = GetString(6592);
                    break;
                case EVMEVO.BaseClass.QuestionType.compose:
                    name = GetString(6654);
                    break;
                case EVMEVO.BaseClass.QuestionType.programmingModify:
                    name = GetString(6712);
                    break;
                case EVMEVO.BaseClass.QuestionType.MultiChoises:
                    name = GetString(6582);
                    break;
                case EVMEVO.BaseClass.QuestionType.blank:
                    name = GetString(6688);
                    break;
                case EVMEVO.BaseClass.QuestionType.programmingReading:
                    name = GetString(6604);
                    break;
                // Any value not listed yields an empty string rather than an exception.
                default:
                    name = "";
                    break;
            }
            return name;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        /// <summary>
        /// 字符串转整形，无异常则返回
        /// </summary>
        public static int ToInt(this string s)
        {
            int n = 0;
            // TryParse leaves n at 0 on failure, so null, "", "abc" or an out-of-range
            // "99999999999" all become 0; "42" becomes 42.
            int.TryParse(s, out n);
            return n;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        /// <summary>
        /// 小于
        /// </summary>
        public static bool lt(this string s, int n)
        {
            // Since unparsable text counts as 0, "abc".lt(1) is true and "abc".lt(0) is false; le,
            // gt, ge and Add follow the same rule.
            return s.ToInt() < n;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        /// <summary>
        /// 从JSON字符串中取出指定key的值
        /// </summary>
        public static string GetMsg(this string result, string key)
        {
            // Only a failure inside GetValue falls to the catch below and returns ""; the
            // JsonObject is built before the try.
            EVMEVO.BaseClass.JsonObject input = new EVMEVO.BaseClass.JsonObject(result);
            try
            {
                return input.GetValue(key);
            }
            catch (System.Exception)
            {
                return "";
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        ///要取到Message中有多个值
        public static string GetMsg(this string strInfo, string strSection, string key)
        {
            string value = default(string);
            EVMEVO.BaseClass.JsonObject input = new EVMEVO.BaseClass.JsonObject(strInfo);
            try
            {
                // A nested object under strSection is tried first; only when it is absent is the
                // section read as a collection.
                if ((input.GetJson(strSection) != null))
                {
                    value = input.GetJson(strSection).GetValue(key);
                }
                else if ((input.GetCollection(strSection) != null)
                    && (input.GetCollection(strSection).GetCollection() != null)
                    && (input.GetCollection(strSection).GetCollection().Count > 0))
                {
                    // Just the first element of the collection is read, so values in later
                    // elements are never returned.
                    value = input.GetCollection(strSection).GetCollection()[0].GetValue(key);
                }
                else
                {
                    value = "";
                }
            }
            catch (System.Exception)
            {
                value = "";
            }
            return value;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        /// <summary>
        /// 小于等于
        /// </summary>
        public static bool le(this string s, int n)
        {
            return s.ToInt() <= n;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        /// <summary>
        /// 大于
        /// </summary>
        public static bool gt(this string s, int n)
        {
            return s.ToInt() > n;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        /// <summary>
        /// 大于等于
        /// </summary>
        public static bool ge(this string s, int n)
        {
            return s.ToInt() >= n;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        /// <summary>
        /// 加法运算
        /// </summary>
        public static int Add(this string s, int b)
        {
            return s.ToInt() + b;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static string Repeat(int n)
        {
            // Appends GetString(6724) n times; for n of zero or less the loop never runs and ""
            // comes back.
            string result = "";
            for (int i = 0; i < n; i++)
            {
                result += GetString(6724);
            }
            return result;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        /// <summary>
        /// 将字符串扩展到指定的长度
        /// </summary>
        public static string Format(this string s, int nLen)
        {
            // Width is measured in bytes under Encoding.Default, not characters, so non-ASCII text
            // can count more than its length. For a 3-byte string and nLen 10, Repeat(7) adds
            // seven copies; a string already longer than nLen is returned unchanged, never cut.
            int nDiff = System.Text.Encoding.Default.GetBytes(s).Length;
            return s + Repeat(nLen - nDiff);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        /// <summary>
        /// 输出日志信息
        /// </summary>
        public static void WriteLog(string msg)
        {
            // Checked on every call, so creating or deleting the marker file turns logging on or
            // off while the program runs.
            if (!IsDebug())
            {
                return;
            }
            // The true argument opens in append mode; the file is opened and closed on each call.
            System.IO.StreamWriter sw = new System.IO.StreamWriter(System.Windows.Forms.Application.StartupPath + GetString(6730), true);
            // Each line is the current time in the GetString(6164) pattern, then the
            // GetString(6750) text, then the message.
            sw.WriteLine(System.DateTime.Now.ToString(GetString(6164)) + GetString(6750) + msg);
            sw.Close();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        /// <summary>
        /// 是否写入调试日志
        /// </summary>
        public static bool IsDebug()
        {
            // File.Exists returns false rather than throwing when the path is missing or cannot be
            // read.
            return System.IO.File.Exists(System.Windows.Forms.Application.StartupPath + GetString(6758));
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetString(int id)
        {
            // Every id used above is passed through this one call, so all of them rest on the same
            // lookup.
            return btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(id);
        }
    }
}
