/*
 * Builds service URLs and makes blocking HTTP calls with HttpWebRequest. One call sends a bearer
 * header and returns the response body as text; the other streams the response into a file. Both
 * disable the proxy, keep-alive and Nagle. The download always uses a 12 second timeout, and the
 * text request uses it unless the caller passes another.
 */
using System;
using System.IO;
using System.Net;
using System.Text;

namespace ELDANOR.IR.Startup.Helpers
{
    public class WebHelper
    {
        /// <summary>
        /// 请求URL组合
        /// </summary>
        /// <param name="systemUrl">系统地址 不带请求地址</param>
        /// <param name="api">请求地址</param>
        /// <returns></returns>
        public static string UrlConvert(string systemUrl, string api)
        {
            if (systemUrl.EndsWith("/") && api.StartsWith("/"))
            {
                return systemUrl.TrimEnd('/') + api;
            }
            else
            {
                return systemUrl + api;
            }
        }


        /// <summary>
        /// 请求
        /// </summary>
        /// <param name="url">地址</param>
        /// <param name="body">参数</param>
        /// <returns></returns>
        public static string HttpWebRequest(string url, string body, string token, string contentType)
        {
            // A non-empty body makes the call a POST and an empty one a GET. UTF-8 is used both
            // for sending and for reading.
            return HttpWebRequest(url, body, token, Encoding.GetEncoding("utf-8"), !string.IsNullOrEmpty(body), contentType);
        }

        /// <summary>
        /// 请求
        /// </summary>
        /// <param name="url">地址</param>
        /// <param name="body">参数</param>
        /// <param name="token">accesstoken</param>
        /// <param name="encoding">编码</param>
        /// <param name="isPost">是否POST提交</param>
        /// <param name="contentType">内容类型</param>
        /// <param name="cookie">cookie</param>
        /// <returns></returns>
        public static string HttpWebRequest(string url, string body, string token, Encoding encoding, bool isPost, string contentType, CookieContainer cookie = null, int timeout = 12000)
        {
            if (string.IsNullOrEmpty(contentType))
            {
                contentType = "application/x-www-form-urlencoded";
            }
            var req = (HttpWebRequest)WebRequest.Create(url);             // 创建请求对象
            // The timeout is in milliseconds, so the default 12000 is 12 seconds.
            req.Timeout = timeout;                                               // 设置请求超时（毫秒）
            req.ServicePoint.ConnectionLimit = 90000;                            // 最大连接数
            req.CookieContainer = cookie;                                        // 接收会话Cookie
            req.Proxy = null;                                                    // 不使用代理
            req.KeepAlive = false;                                               // 提交后断开连接
            req.ServicePoint.UseNagleAlgorithm = false;                          // 禁用Nagle使用Beffering快速发送
            req.AllowWriteStreamBuffering = false;								 // 禁用缓冲区
            // Assigning a new collection replaces every header. The token is always sent, so an
            // empty token gives the header value Bearer followed by a space.
            var headers = new WebHeaderCollection
            {
                {"Authorization", "Bearer " + token}
            };
            req.Headers = headers;                    // 设置发送的Headers
            if (isPost)
            {
                var sendData = encoding.GetBytes(body);                             // 编码要提交的数据
                req.Method = "POST";                                                // 提交方式POST
                // ContentType is set after the header collection has been replaced; if it were set
                // earlier, it would be lost with the old collection.
                req.ContentType = contentType;                                      // 内容类型
                // With write buffering disabled, the length must be known before the request
                // stream is opened.
                req.ContentLength = sendData.Length;                                // 提交数据长度
                using (var stream = req.GetRequestStream())                         // 输入提交数据
                {
                    stream.Write(sendData, 0, sendData.Length);
                }
            }

            // GetResponse throws a WebException for error status codes, so only a successful
            // response reaches the read below.
            var rsp = (HttpWebResponse)req.GetResponse();
            string str;


            using (var stream = rsp.GetResponseStream())
            {
                if (stream == null) return string.Empty;
                // The body is decoded with the same encoding that was used to send it.
                using (var reader = new StreamReader(stream, encoding))
                {
                    str = reader.ReadToEnd();
                }
            }

            rsp.Close();
            req.Abort();

            return str;
        }

        /// <summary>
        /// 下载方法
        /// </summary>
        /// <param name="url"></param>
        /// <param name="path"></param>
        /// <returns></returns>
        public static string HttpDownloadFile(string url, string path)
        {
            // 设置参数      
            var request = WebRequest.Create(url) as HttpWebRequest;           // 创建请求对象
            request.Timeout = 12000;                                  // 设置请求超时（毫秒）
            request.ServicePoint.ConnectionLimit = 90000;             // 最大连接数
            request.CookieContainer = null;                           // 接收会话Cookie
            request.Proxy = null;                                     // 不使用代理
            request.KeepAlive = false;                                // 提交后断开连接
            request.ServicePoint.UseNagleAlgorithm = false;           // 禁用Nagle使用Beffering快速发送
            request.AllowWriteStreamBuffering = false;                // 禁用缓冲区

            // The header carries the Bearer prefix with no token.
            var headers = new WebHeaderCollection
            {
                //增加对应的键值对
                {"Authorization", "Bearer " }
            };
            request.Headers = headers;// 设置发送的Headers

            // 发送请求，并获取相应回应数据
            using (var resStream = (request.GetResponse() as HttpWebResponse).GetResponseStream())
            {
                // Any existing file at path is truncated, and the response is copied in 1 KB
                // chunks until Read returns zero.
                using (Stream fs = new FileStream(path, FileMode.Create))
                {
                    byte[] bArr = new byte[1024];
                    int size = resStream.Read(bArr, 0, bArr.Length);
                    while (size > 0)
                    {
                        fs.Write(bArr, 0, size);
                        size = resStream.Read(bArr, 0, bArr.Length);
                    }
                }
            }

            return path;
        }
    }
}
