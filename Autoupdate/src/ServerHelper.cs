/*
 * Fetches text from web endpoints over HTTP and turns Base64 AES ciphertext responses into UTF-8
 * strings. Each public Get* method calls GetHtml and hands the response body to AesDecrypt.
 * GetHtml runs both URL and post data through ParsePostData, then falls back to the GET-only
 * overload when the post data is empty. Both GetHtml overloads retry failures by calling
 * themselves from their catch block. The retries are bounded by the static currentTry and maxTry
 * pair, which every call in the process shares along with the header fields and encoding.
 */
using System;
using System.IO;
using System.Text;
using System.Net;

namespace EVMEVO.Update
{
    public class ServerHelper
    {
        private static CookieContainer cc = new CookieContainer();
        private static string contentType = "";
        private static string accept = "";
        private static string userAgent = "";
        private static Encoding encoding = Encoding.GetEncoding("utf-8");
        /// <summary>
        /// Bounds the retry recursion in both GetHtml overloads and doubles as the per-host
        /// connection limit on each request.
        /// </summary>
        private static int maxTry = 3;
        /// <summary>
        /// Counts attempts currently in progress: incremented on entry to GetHtml, decremented once
        /// on success or after a failed attempt unwinds.
        /// </summary>
        private static int currentTry = 0;

        /// <summary>
        /// A null or empty input gives an empty string, and input without '#' is returned
        /// unchanged. Input containing '#' has every '{' removed and keeps the '#', so "a#{b}"
        /// becomes "a#b}". The cookie argument is not read.
        /// </summary>
        private static string ParsePostData(string strToParse, CookieContainer cookie)
        {
            string result;
            if (String.IsNullOrEmpty(strToParse))
                result = "";
            else if (strToParse.IndexOf('#') < 0)
                result = strToParse;
            else
            {
                strToParse = strToParse.Replace("{", String.Empty);
                result = strToParse;
            }
            return result;
        }

        public static string GetLatestVersion()
        {
            string html = GetHtml("", "", false, null);
            return AesDecrypt(html, "");
        }

        public static string GetUpdateFiles()
        {
            string html = GetHtml("", "", false, null);
            return AesDecrypt(html, "");
        }

        public static string GetLatestPapers()
        {
            string html = GetHtml("", "", false, null);
            return AesDecrypt(html, "");
        }

        /// <summary>
        /// Appending the number always yields a non-empty body, so GetHtml takes its POST path
        /// here.
        /// </summary>
        public static string GetGUIDs(int SubjectID)
        {
            string postData = "" + SubjectID;
            string html = GetHtml("", postData, true, null);
            string decrypt = AesDecrypt(html, "");
            return decrypt;
        }

        /// <summary>
        /// Null or empty input returns null. Non-Base64 input makes Convert.FromBase64String throw
        /// before the try. The key's UTF-8 bytes must be 16, 24 or 32 long, or the Key setter
        /// throws an exception that is not caught here. ECB mode needs no IV.
        /// </summary>
        public static string AesDecrypt(string str, string key)
        {
            byte[] encrypted;
            System.Security.Cryptography.RijndaelManaged rijndaelManaged = null;
            System.Security.Cryptography.ICryptoTransform cTransform;
            byte[] decrypted;

            if (String.IsNullOrEmpty(str))
                return null;
            encrypted = Convert.FromBase64String(str);
            try
            {
                rijndaelManaged = new System.Security.Cryptography.RijndaelManaged();
                rijndaelManaged.Key = Encoding.UTF8.GetBytes(key);
                rijndaelManaged.Mode = System.Security.Cryptography.CipherMode.ECB;
                rijndaelManaged.Padding = System.Security.Cryptography.PaddingMode.PKCS7;
            }
            catch (InvalidOperationException)
            {
                // Reached when the RijndaelManaged constructor throws InvalidOperationException.
                // The code writes a zero EnableCSP DWORD under the RSA subkey, creating it if
                // absent, and then tries construction once more. This needs write access to
                // LocalMachine, and other exceptions from it propagate.
                Microsoft.Win32.RegistryKey lmKey64 = Microsoft.Win32.Registry.LocalMachine;
                Microsoft.Win32.RegistryKey cspKey64 = lmKey64.OpenSubKey("SOFTWARE\\Microsoft\\Cryptography", true);
                if (cspKey64 != null)
                {
                    Microsoft.Win32.RegistryKey RSAKey64 = cspKey64.OpenSubKey("RSA", true);
                    if(RSAKey64 == null)
                        RSAKey64 = cspKey64.CreateSubKey("RSA");
                    if(RSAKey64 != null)
                        RSAKey64.SetValue("EnableCSP", 0, Microsoft.Win32.RegistryValueKind.DWord);
                    try
                    {
                        rijndaelManaged = new System.Security.Cryptography.RijndaelManaged();
                        rijndaelManaged.Key = Encoding.UTF8.GetBytes(key);
                        rijndaelManaged.Mode = System.Security.Cryptography.CipherMode.ECB;
                        rijndaelManaged.Padding = System.Security.Cryptography.PaddingMode.PKCS7;
                    }
                    catch (InvalidOperationException)
                    {
                        // A second failure shows a message box and returns an empty string rather
                        // than null.
                        System.Windows.Forms.MessageBox.Show("");
                        return "";
                    }
                }
            }
            cTransform = rijndaelManaged.CreateDecryptor();
            // Decrypts the whole buffer in one call and strips PKCS7 padding. A wrong key or
            // damaged data throws a CryptographicException.
            decrypted = cTransform.TransformFinalBlock(encrypted, 0, encrypted.Length);
            return Encoding.UTF8.GetString(decrypted);
        }

        public static string GetHtml(string url, string postData, bool isPost, CookieContainer cookieContainer)
        {
            HttpWebRequest myReq;
            HttpWebResponse HttpWResp;
            string myResult;
            Stream postDataStream, myResponseStream;
            StreamReader myStreamReader;

            url = ParsePostData(url, cookieContainer);
            postData = ParsePostData(postData, cookieContainer);
            if (String.IsNullOrEmpty(postData))
                return GetHtml(url, cookieContainer);
            currentTry++;
            myReq = null;
            HttpWResp = null;
            try
            {
                // The body is encoded with the system default code page, while the response is
                // read as UTF-8.
                byte[] data = Encoding.Default.GetBytes(postData);
                myReq = (HttpWebRequest)WebRequest.Create(url);
                myReq.CookieContainer = cookieContainer;
                myReq.ContentType = contentType;
                myReq.ServicePoint.ConnectionLimit = maxTry;
                myReq.Referer = url;
                myReq.Accept = accept;
                myReq.UserAgent = userAgent;
                myReq.Method = isPost ? "POST" : "GET";
                // ContentLength must be set before GetRequestStream is opened.
                myReq.ContentLength = data.Length;
                postDataStream = myReq.GetRequestStream();
                postDataStream.Write(data, 0, data.Length);
                postDataStream.Close();
                // A non-success HTTP status throws here and is handled by the retry in the catch
                // block.
                HttpWResp = (HttpWebResponse)myReq.GetResponse();
                myResponseStream = HttpWResp.GetResponseStream();
                encoding = Encoding.GetEncoding("utf-8");
                myStreamReader = new StreamReader(myResponseStream, encoding);
                myResult = myStreamReader.ReadToEnd();
                myStreamReader.Close();
                myResponseStream.Close();
                currentTry--;
                myReq.Abort();
                HttpWResp.Close();
            }
            catch
            {
                // Trace with maxTry 3 and three failures: the call depths reach currentTry 1, 2
                // and 3, and at 3 the condition fails so "" is returned. Each level then
                // decrements on the way out, so currentTry ends at 0 after three attempts. The
                // recursive call reparses its arguments, and removing '{' a second time changes
                // nothing.
                myResult = currentTry < maxTry ? GetHtml(url, postData, isPost, cookieContainer) : "";
                currentTry--;
                if (myReq != null) myReq.Abort();
                if (HttpWResp != null) HttpWResp.Close();
            }
            return myResult;
        }

        /// <summary>
        /// Same request, read and retry pattern as the POST overload, without a request body; the
        /// method is always GET.
        /// </summary>
        public static string GetHtml(string url, CookieContainer cookieContainer)
        {
            HttpWebRequest request;
            HttpWebResponse HttpWResp;
            Stream answerStream;
            StreamReader _answerStreamReader;
            string result;

            currentTry++;
            request = null;
            HttpWResp = null;
            try
            {
                request = (HttpWebRequest)WebRequest.Create(url);
                request.CookieContainer = cookieContainer;
                request.ContentType = contentType;
                request.ServicePoint.ConnectionLimit = maxTry;
                request.Referer = url;
                request.Accept = accept;
                request.UserAgent = userAgent;
                request.Method = "GET";
                HttpWResp = (HttpWebResponse)request.GetResponse();
                answerStream = HttpWResp.GetResponseStream();
                encoding = Encoding.GetEncoding("utf-8");
                _answerStreamReader = new StreamReader(answerStream, encoding);
                result = _answerStreamReader.ReadToEnd();
                _answerStreamReader.Close();
                answerStream.Close();
                currentTry--;
                request.Abort();
                HttpWResp.Close();
            }
            catch
            {
                result = currentTry < maxTry ? GetHtml(url, cookieContainer) : "";
                currentTry--;
                if (request != null) request.Abort();
                if (HttpWResp != null) HttpWResp.Close();
            }
            return result;
        }
    }
}
