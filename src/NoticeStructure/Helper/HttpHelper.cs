/*
 * Posts a JSON body and returns the response text, turning every failure into a logged empty
 * string.
 */
using System;
using System.Net;
using System.Text;
using NoticeStructure.Log;

namespace NoticeStructure.Helper
{
    public static class HttpHelper
    {
        /// <summary>
        /// 以 UTF-8 JSON 提交 body，返回响应文本；任何失败都记录日志并返回空字符串
        /// </summary>
        public static string HttpPost(string url, string body)
        {
            try
            {
                using (var client = new WebClient())
                {
                    client.Encoding = Encoding.UTF8;
                    client.Headers[HttpRequestHeader.ContentType] = "application/json; charset=utf-8";
                    // Non-success status codes throw WebException here, so callers cannot tell an
                    // error from an empty reply.
                    return client.UploadString(url, "POST", body);
                }
            }
            catch (Exception ex)
            {
                Loger.Print("【HttpPost异常】url:" + url + ",异常信息：" + ex);
                return "";
            }
        }
    }
}
