/*
 * Generic response envelope that adds a list payload (data), a single payload (content) and a sign
 * string to the inherited status fields. Both payload members share the element type T.
 */
using System.Collections.Generic;

namespace LANBENOR.Core 
{
    /// <summary>
    /// 基础响应数据输出
    /// </summary>
    public class HttpResponse<T>: HttpBaseResponse
    {
        #region 构造函数
        /// <summary>
        /// 初始化HTTP响应结果
        /// </summary>
        public HttpResponse()
        {
        }
        #endregion

        /// <summary>
        /// 响应数据
        /// </summary>
        private List<T> _data;
        /// <summary>
        /// 响应内容
        /// </summary>
        private T _content;
        /// <summary>
        /// 签名
        /// </summary>
        private string _sign;

        /// <summary>
        /// 响应数据
        /// </summary>
        public List<T> data
        {
            // No list is created by default, so data stays null until a value is assigned or
            // deserialized.
            get { return _data; }
            set { _data = value; }
        }
        /// <summary>
        /// 响应内容
        /// </summary>
        public T content
        {
            // content is independent of data, and setting one does not touch the other.
            get { return _content; }
            set { _content = value; }
        }
        /// <summary>
        /// 签名
        /// </summary>
        public string sign
        {
            get { return _sign; }
            set { _sign = value; }
        }
    }
}
