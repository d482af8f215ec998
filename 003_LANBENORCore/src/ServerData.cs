using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using System.Collections.Concurrent;

namespace LANBENOR.Core
{
    /// <summary>
    /// 服务器请求的单笔数据VO
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class SingleData<T>
    {
        /// <summary>
        /// 总记录数
        /// </summary>
        public int total { get; set; }
        /// <summary>
        /// 记录集合
        /// </summary>
        public List<T> rows { get; set; }
        /// <summary>
        /// 总页数
        /// </summary>
        public int pages { get; set; }
        /// <summary>
        /// 当前页码
        /// </summary>
        public int pageNo { get; set; }
        /// <summary>
        /// 每页大小
        /// </summary>
        public int pageSize { get; set; }
    }

    /// <summary>
    /// 请求实体
    /// </summary>
    public class SocketReqest<T> where T : Protocol.ProtocolStruct
    {
        public SocketReqest(T data)
        {
            this.Data = data;
            // The request id is read once at construction from the shared socket settings, so it
            // cannot change afterwards.
            SetRequestId(CustomSockets.SocketSettings.RequestId);
        }

        /// <summary>
        /// 请求ID
        /// </summary>
        private int requestId;
        public int RequestId { get { return requestId; } }
        private void SetRequestId(int v)
        {
            this.requestId = v;
        }

        private T data;
        /// <summary>
        /// 请求数据
        /// </summary>
        public T Data { get { return data; } set { data = value; } }
    }
}
