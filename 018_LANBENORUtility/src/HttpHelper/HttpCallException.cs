using System;

namespace LANBENOR.Utility.HttpHelper
{
    /// <summary>
    /// HTTP 接口调用返回错误：ErrorCode 为服务端错误码，DetailInfoCode 为详细说明
    /// </summary>
    public class HttpCallException : Exception
    {
        public HttpCallException(int errorCode, string message, string detailInfoCode = null) : base(message)
        {
            ErrorCode = errorCode;
            DetailInfoCode = detailInfoCode ?? message;
        }

        public int ErrorCode { get; }

        public string DetailInfoCode { get; }
    }
}
