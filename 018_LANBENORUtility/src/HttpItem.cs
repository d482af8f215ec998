using System;
using System.Net;

namespace LANBENOR.Utility
{
    /// <summary>
    /// Http请求参数类
    /// </summary>
    public class HttpItem
    {
        /// <summary>
        /// 请求URL
        /// </summary>
        public string URL { get; set; }

        /// <summary>
        /// 请求方式，默认GET
        /// </summary>
        public string Method { get; set; } = CommonRequestMethods.Http_Get;

        /// <summary>
        /// Post的数据
        /// </summary>
        public string Postdata { get; set; }

        /// <summary>
        /// 超时毫秒，默认100000
        /// </summary>
        public int Timeout { get; set; } = 100000;

        /// <summary>
        /// Http版本，为空时用默认
        /// </summary>
        public Version ProtocolVersion { get; set; }

        /// <summary>
        /// 请求头
        /// </summary>
        public WebHeaderCollection Header { get; set; } = new WebHeaderCollection();

        /// <summary>
        /// 内容类型
        /// </summary>
        public string ContentType { get; set; } = "text/html";
    }
}
