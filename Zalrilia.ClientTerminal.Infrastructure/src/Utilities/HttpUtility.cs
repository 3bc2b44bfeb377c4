/*
 * Performs a blocking HTTP GET and returns the whole response body as a string. HttpGet gets its
 * request from CreateGetRequest, which normalizes the URL and sets a 20-second timeout.
 */
using System;
using System.Net;

namespace Zalrilia.ClientTerminal.Infrastructure.Utilities
{
    /// <summary>
    /// HTTP请求处理工具类
    /// </summary>
    public class HttpUtility
    {    
        /// <summary>
        /// HTTP GET
        /// </summary>
        /// <param name="url"></param>
        public static string HttpGet(string url)
        {
            var request = CreateGetRequest(url);
            // Blocks until the server answers or the timeout passes; an error status or a timeout
            // reaches the caller as a WebException.
            var response = (HttpWebResponse)request.GetResponse();
            var myResponseStream = response.GetResponseStream();
            if (myResponseStream == null)
                return string.Empty;
            var myStreamReader = new System.IO.StreamReader(myResponseStream);
            var request1 = myStreamReader.ReadToEnd();
            response.Close();
            myStreamReader.Close();
            return request1;
        }

        /// <summary>
        /// GET请求
        /// </summary>
        /// <returns></returns>
        private static HttpWebRequest CreateGetRequest(string url)
        {
            url = url.Trim();
            // A URL with no scheme is requested over plain HTTP; one that already contains "://"
            // is used unchanged.
            if (!url.Contains("://"))
            {
                url = "http://" + url;
            }
            var result = (HttpWebRequest)WebRequest.Create(url);
            // 这里可以通过Header、ContentType 和 Method 设置 Header头信息、内容格式和请求方式
            result.ContentType = "application/json";
            result.Method = "GET";
            result.Timeout = 20 * 1000; // 20秒 超时           
            return result;
        }
    }
}
