/*
 * Generic response envelope that carries one payload of type T in data, plus sign, detail and
 * timestamp strings, on top of the inherited status fields.
 */
namespace LANBENOR.Core 
{
    /// <summary>
    /// 基础响应数据输出
    /// </summary>
    public class HttpResponseSingleData<T> : HttpBaseResponse
    {
        #region 构造函数
        /// <summary>
        /// 初始化HTTP响应结果
        /// </summary>
        public HttpResponseSingleData()
        {
        }
        #endregion

        /// <summary>
        /// 响应数据
        /// </summary>
        private T _data;
        /// <summary>
        /// 签名
        /// </summary>
        private string _sign;
        /// <summary>
        /// Http响应结果详情
        /// </summary>
        private string _detail;
        /// <summary>
        /// 时间戳
        /// </summary>
        private string _timestamp;

        /// <summary>
        /// 响应数据
        /// </summary>
        public T data
        {
            // Unlike HttpResponse<T>, data here is a single T rather than a list.
            get { return _data; }
            set { _data = value; }
        }
        /// <summary>
        /// 签名
        /// </summary>
        public string sign
        {
            get { return _sign; }
            set { _sign = value; }
        }
        /// <summary>
        /// Http响应结果详情
        /// </summary>
        public string detail
        {
            // detail is a free-form string kept alongside the inherited msg, and no code here
            // links the two.
            get { return _detail; }
            set { _detail = value; }
        }
        /// <summary>
        /// 时间戳
        /// </summary>
        public string timestamp
        {
            // timestamp is kept as text, and nothing here parses or checks its format.
            get { return _timestamp; }
            set { _timestamp = value; }
        }

    }
}
