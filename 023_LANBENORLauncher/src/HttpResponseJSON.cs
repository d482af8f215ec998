/*
 * Shapes the server's JSON replies. HttpBaseResponse holds the status fields every reply shares
 * (code, msg, success, RefreshToken). HttpResponse<T> adds a list in data plus a single item in
 * content, and HttpResponseSingleData<T> carries one object in data with detail and timestamp.
 */
using System.Collections.Generic;

namespace LANBENOR.Launcher
{
    /// <summary>
    /// 接口返回基础response
    /// </summary>
    public class HttpResponse<T> : HttpBaseResponse
    {
        /// <summary>
        /// 包含具体实体的响应数据集 
        /// </summary>
        public List<T> data { get; set; }

        /// <summary>
        /// 返回单个结果集
        /// </summary>
        public T content { get; set; }

        public string sign { get; set; }

    }

    /// <summary>
    /// Base for both generic reply types, so callers can check success and msg without knowing the
    /// payload type.
    /// </summary>
    public class HttpBaseResponse
    {
        /// <summary>
        /// 状态码
        /// </summary>
        public int code { get; set; }

        /// <summary>
        /// 消息
        /// </summary>
        public string msg { get; set; }

        /// <summary>
        /// 是否成功
        /// </summary>
        public bool success { get; set; }


        public bool RefreshToken { get; set; }
    }


    /// <summary>
    /// 接口返回基础response 单个数据 不分页
    /// </summary>
    public class HttpResponseSingleData<T> : HttpBaseResponse
    {
        /// <summary>
        /// 数据
        /// </summary>
        public T data { get; set; }

        public string sign { get; set; }

        public string detail { get; set; }

        public string timestamp { get; set; }
    }
}
