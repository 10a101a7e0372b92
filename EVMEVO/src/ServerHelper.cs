/*
 * Wraps the server's HTTP API; every request goes through GetHtml, which joins
 * Settings.Default.ServerUrl with a fixed path. Most account calls pass name/value pairs to Call,
 * which URL-encodes them with Form and posts them. Succeeded then treats the JSON reply as success
 * when its code is "0" and hands back its msg. The Get... methods return the raw response text
 * instead. Network failures do not throw out of GetHtml; after the retries run out they appear as
 * an empty response.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Web;

namespace EVMEVO.BaseClass
{
    /// <summary>
    /// 服务器接口：账号、短信、头像、反馈和升级信息。服务器地址来自设置 ServerUrl。
    /// </summary>
    public static class ServerHelper
    {
        /// <summary>
        /// Number of attempts GetHtml makes per request.
        /// </summary>
        private static int maxTry = 3;

        public static string GetLatestVersion()
        {
            // A null postData makes this a GET; the response text comes back unparsed, or as ""
            // after the attempts fail.
            return GetHtml("/api/latestVersion", null);
        }

        public static string GetLatestPapers()
        {
            return GetHtml("/api/latestPapers", null);
        }

        public static string GetUpdateFiles()
        {
            return GetHtml("/api/updateFiles", null);
        }

        public static bool mobileExist(string mobile, out string message)
        {
            return Call("/api/mobileExist", out message, "mobile", mobile);
        }

        public static bool sendLoginSms(string mobile, out string message)
        {
            return Call("/api/sendLoginSms", out message, "mobile", mobile);
        }

        public static bool sendRegisterSms(string mobile, out string message)
        {
            return Call("/api/sendRegisterSms", out message, "mobile", mobile);
        }

        public static bool checkLoginAuthCode(string mobile, string code, out string message)
        {
            return Call("/api/checkLoginAuthCode", out message, "mobile", mobile, "code", code);
        }

        public static bool login(string mobile, string code, out string returnString, out string message)
        {
            // The full response is returned alongside the flag so the caller can read fields
            // beyond code and msg.
            returnString = GetHtml("/api/login", Form("mobile", mobile, "code", code));
            return Succeeded(returnString, out message);
        }

        public static bool register(string mobile, string code, string nickName, out string message)
        {
            return Call("/api/register", out message, "mobile", mobile, "code", code, "nickName", nickName);
        }

        /// <summary>
        /// 题目反馈；text 已由调用者编码
        /// </summary>
        public static bool PostReback(string userId, string questionGUID, string text)
        {
            string message;
            // text is appended after the encoded fields without passing through UrlEncode.
            return Succeeded(GetHtml("/api/reback", Form("userId", userId, "questionGUID", questionGUID) + "&text=" + text), out message);
        }

        public static bool userAvatar(string fileName, string token, ref string text, ref string errMsg)
        {
            // The whole file is read into memory and sent as Base64, which Form then URL-encodes
            // so its +, / and = survive. A missing or unreadable file throws here, before any
            // request, and this method does not catch it.
            text = GetHtml("/api/userAvatar", Form("token", token, "fileName", Path.GetFileName(fileName), "file", Convert.ToBase64String(File.ReadAllBytes(fileName))));
            return Succeeded(text, out errMsg);
        }

        public static bool usersetting(string userName, string avatar, string token, ref string errMsg)
        {
            return Call("/api/usersetting", out errMsg, "userName", userName, "avatar", avatar, "token", token);
        }

        private static bool Call(string path, out string message, params string[] fields)
        {
            return Succeeded(GetHtml(path, Form(fields)), out message);
        }

        private static bool Succeeded(string response, out string message)
        {
            // A "" reply from exhausted retries is parsed like any other text; success needs the
            // code value to be exactly the string "0".
            JsonObject json = new JsonObject(response ?? "");
            message = json.GetValue("msg");
            return json.GetValue("code") == "0";
        }

        private static string Form(params string[] fields)
        {
            StringBuilder sb = new StringBuilder();
            // fields is read as name, value, name, value, and an odd count makes fields[i + 1] run
            // past the end and throw. Names go in as they are and values are URL-encoded, with
            // null treated as empty: ("mobile", "138 0", "code", null) gives mobile=138+0&code=.
            for (int i = 0; i < fields.Length; i += 2)
            {
                sb.Append(i == 0 ? "" : "&").Append(fields[i]).Append('=').Append(HttpUtility.UrlEncode(fields[i + 1] ?? ""));
            }
            return sb.ToString();
        }

        /// <summary>
        /// 请求服务器：postData 为空时 GET，否则 POST；失败时重试，仍失败返回 ""
        /// </summary>
        public static string GetHtml(string path, string postData)
        {
            // Only a WebException leads to another attempt, with no delay between attempts; any
            // other exception leaves the method at once.
            for (int currentTry = 0; currentTry < maxTry; currentTry++)
            {
                try
                {
                    HttpWebRequest request = (HttpWebRequest)WebRequest.Create(Settings.Default.ServerUrl.TrimEnd('/') + path);
                    // Only null means GET; an empty string still sends a POST with an empty body,
                    // which is what Call does when given no fields.
                    if (postData != null)
                    {
                        byte[] data = Encoding.UTF8.GetBytes(postData);
                        request.Method = "POST";
                        request.ContentType = "application/x-www-form-urlencoded";
                        // ContentLength is the UTF-8 byte count and must match what is written to
                        // the request stream.
                        request.ContentLength = data.Length;
                        using (Stream stream = request.GetRequestStream())
                        {
                            stream.Write(data, 0, data.Length);
                        }
                    }
                    // GetResponse also throws a WebException for error status codes, so a 4xx or
                    // 5xx reply is retried and its body never returned.
                    using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                    using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                    {
                        return reader.ReadToEnd();
                    }
                }
                catch (WebException)
                {
                }
            }
            return "";
        }
    }
}
