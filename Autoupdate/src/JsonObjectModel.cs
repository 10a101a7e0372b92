/*
 * Splits JSON text by hand for subclasses, without a real JSON parser. _GetCollection cuts an
 * array or object body into its top-level comma-separated parts. For each "key":value pair,
 * _GetKey and _GetValue split on colons to take the name and the value. The methods keep no state
 * and rely on the input being well-formed.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace EVMEVO.Update
{
    public class JsonObjectModel
    {
        /// <summary>
        /// 解析json中的key
        /// </summary>
        protected string _GetKey(string rawjson)
        {
            // Null or empty input comes back unchanged.
            if (string.IsNullOrEmpty(rawjson))
            {
                return rawjson;
            }

            rawjson = rawjson.Trim();
            string[] arrJson = rawjson.Split(':');
            // With no colon at all, the whole trimmed text is returned as the key.
            if (arrJson.Length < 2)
            {
                return rawjson;
            }

            // Only the text before the first colon counts, and every double quote is removed, so `
            // "Name" : "a.dll"` gives Name.
            return arrJson[0].Replace("\"", "").Trim();
        }
        /// <summary>
        /// 解析json中的value
        /// </summary>
        protected string _GetValue(string rawjson)
        {
            if (string.IsNullOrEmpty(rawjson))
            {
                return rawjson;
            }

            rawjson = rawjson.Trim();
            string[] arrJson = rawjson.Split(new char[] { ':' }, StringSplitOptions.RemoveEmptyEntries);
            if (arrJson.Length < 2)
            {
                return rawjson;
            }

            System.Text.StringBuilder tmpAvlueStr = new StringBuilder();
            for (int idx = 1; idx < arrJson.Length; idx++)
            {
                tmpAvlueStr.Append(arrJson[idx]);
                tmpAvlueStr.Append(":");
            }
            if (tmpAvlueStr.Length > 0)
            {
                tmpAvlueStr.Remove(tmpAvlueStr.Length - 1, 1);
            }

            string ret = tmpAvlueStr.ToString();
            if (ret.StartsWith("\""))
            {
                ret = ret.Substring(1);
            }
            if (ret.EndsWith("\""))
            {
                ret = ret.Substring(0, ret.Length - 1);
            }

            return ret;
        }
        /// <summary>
        /// 从Json中获取一个集合
        /// 禁止Json格式不正确
        /// </summary>
        protected List<string> _GetCollection(string rawjson)
        {
            List<string> ret = new List<string>();
            if (string.IsNullOrEmpty(rawjson)) return ret;
            rawjson = rawjson.Trim();

            //开始拆分
            StringBuilder currentString = new StringBuilder();
            // Depth counters for braces and brackets start at -1, so -1 means the top level inside
            // the skipped outer bracket; yh is true while inside a quoted string.
            int count1 = -1;
            int count2 = -1;
            bool yh = false;
            for (int i = 0; i < rawjson.Length; i++)
            {
                var char1 = rawjson[i];
                // The first character is taken as the outer bracket and dropped, and a closing
                // brace or bracket in last position is dropped too, so only the body is split.
                if (i == 0)
                {
                    //第一个字符，跳过
                    continue;
                }
                else if (i == (rawjson.Length - 1) && (char1 == '}' || char1 == ']'))
                {
                    //最后一个字符                    
                }
                else
                {
                    //引号内的括号不计数
                    if (char1 == '{' && !yh) { count1++; }
                    if (char1 == '}' && !yh) { count1--; }
                    if (char1 == '[' && !yh) { count2++; }
                    if (char1 == ']' && !yh) { count2--; }
                    if (char1 == '"') yh = !yh;

                    // A comma splits only at top level and outside quotes. For
                    // [{"a":1,"b":2},{"c":3}], the inner comma sits at depth 0 and is kept, giving
                    // {"a":1,"b":2} and {"c":3}.
                    if (char1 == ',' && count1 == -1 && count2 == -1 && !yh)
                    {
                        ret.Add(currentString.ToString());
                        currentString = new StringBuilder();
                        continue;
                    }
                    else
                    {
                        currentString.Append(char1);
                    }
                }
            }
            // The last part has no trailing comma, so it is added here; an empty body such as []
            // adds nothing and yields an empty list.
            if (currentString.Length > 0) ret.Add(currentString.ToString());
            return ret;
        }
    }
}
