using System;
using System.Collections.Generic;
using System.Text;

namespace EVMEVO.BaseClass
{
    public class JsonObjectModel
    {
        #region 预留方法

        protected string _GetKey(string rawjson)
        {
            if (string.IsNullOrEmpty(rawjson))
                return rawjson;

            rawjson = rawjson.Trim();
            // With no colon, the whole trimmed input is returned as the key.
            string[] kv = rawjson.Split(new char[] { ':' });
            if (kv.Length < 2)
                return rawjson;

            string key = kv[0].Replace("\"", "").Trim();
            return key;
        }

        /// <summary>
        /// 取出冒号后的值，并移除左右的引号
        /// </summary>
        /// <param name="rawjson"></param>
        /// <returns></returns>
        protected string _GetValue(string rawjson)
        {
            if (string.IsNullOrEmpty(rawjson))
                return rawjson;

            rawjson = rawjson.Trim();
            // Empty pieces are kept, so adjacent colons and a trailing colon survive the rejoin below.
            string[] kv = rawjson.Split(new char[] { ':' });
            if (kv.Length < 2)
                return rawjson;

            StringBuilder sb = new StringBuilder();
            // Rejoin every piece after the key so that colons inside the value survive;
            // "t":"12:30" gives "12:30".
            for (int i = 1; i < kv.Length; i++)
            {
                sb.Append(kv[i]);
                sb.Append(":");
            }
            if (sb.Length > 0)
                sb.Remove(sb.Length - 1, 1);

            string value = sb.ToString();
            // Only one quote is removed from each end, and only when it is the very first or last
            // character.
            if (value.StartsWith("\""))
                value = value.Substring(1);
            if (value.EndsWith("\""))
                value = value.Substring(0, value.Length - 1);
            return value;
        }

        protected List<string> _GetCollection(string rawjson)
        {
            List<string> list = new List<string>();

            if (string.IsNullOrEmpty(rawjson))
                return list;

            rawjson = rawjson.Trim();
            StringBuilder sb = new StringBuilder();
            // Each counter is -1 at the top level, so a comma splits items only while both are -1
            // and it is outside a string. Braces and brackets inside a string are not counted, and
            // a quote escaped with a backslash does not end the string.
            int count_1 = -1, count_2 = -1; //大括号 中括号
            bool inString = false, escaped = false;
            for (int i = 0; i < rawjson.Length; i++)
            {
                char temp = rawjson[i];
                // The first character is always skipped, whatever it is; the last one is dropped
                // only when it is } or ].
                if (i == 0)//去掉前缀 { [
                    continue;

                if (i == rawjson.Length - 1 && (temp == '}' || temp == ']'))//去掉后缀 } ]
                    break;

                //记录每一个数据块的大括号数(一组大括号为一数据块)
                if (temp == '{' && !inString)
                    count_1++;

                if (temp == '}' && !inString)
                    count_1--;

                //记录每一个数据块的中括号数(一组中括号为一数据块)
                if (temp == '[' && !inString)
                    count_2++;

                if (temp == ']' && !inString)
                    count_2--;

                if (temp == '\"' && !escaped)
                    inString = !inString;
                escaped = inString && temp == '\\' && !escaped;

                //取出正确的数据
                if (temp == ',' && count_1 == -1 && count_2 == -1 && !inString)
                {
                    //一块数据内容填充完毕
                    list.Add(sb.ToString());
                    sb = new StringBuilder();
                }
                else
                    sb.Append(temp);
            }

            //将断尾追加到集合
            if (sb.Length > 0)
                list.Add(sb.ToString());

            // "[1,{"a":2},3]" gives "1", "{"a":2}", "3"; the items are not trimmed.
            return list;
        }
        #endregion
    }
}
