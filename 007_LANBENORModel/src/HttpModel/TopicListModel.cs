using System.Collections.Generic;

namespace LANBENOR.Model.HttpModel
{
    /// <summary>
    /// Envelope for the topic list response; check code before using data.
    /// </summary>
    public class TopicListModel
    {
        /// <summary>
        /// 结果码
        /// </summary>
        private int _code;
        /// <summary>
        /// 返回码涵义
        /// </summary>
        private string _msg;
        /// <summary>
        /// 详细信息
        /// </summary>
        private string _detail;
        /// <summary>
        /// 结果集
        /// </summary>
        private System.Collections.Generic.List<TopicListDataItem> _data;
        /// <summary>
        /// 请求时间戳
        /// </summary>
        private string _timestamp;
        /// <summary>
        /// 结果码
        /// </summary>
        public int code {
            get { return _code; }
            set { _code = value; }
        }
        /// <summary>
        /// 返回码涵义
        /// </summary>
        public string msg {
            get { return _msg; }
            set { _msg = value; }
        }
        /// <summary>
        /// 详细信息
        /// </summary>
        public string detail {
            get { return _detail; }
            set { _detail = value; }
        }
        /// <summary>
        /// 结果集
        /// </summary>
        public System.Collections.Generic.List<TopicListDataItem> data {
            // May be null when the request fails.
            get { return _data; }
            set { _data = value; }
        }
        /// <summary>
        /// 请求时间戳
        /// </summary>
        public string timestamp {
            // The timestamp is kept as a string whose format is set by the service.
            get { return _timestamp; }
            set { _timestamp = value; }
        }
    }
}
