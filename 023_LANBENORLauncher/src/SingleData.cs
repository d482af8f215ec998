using System.Collections.Generic;

namespace LANBENOR.Launcher
{
    /// <summary>
    /// 单条数据response
    /// </summary>
    public class SingleData<T>
    {
        /// <summary>
        /// 总计
        /// </summary>
        public int total { get; set; }
        
        /// <summary>
        /// 本页记录
        /// </summary>
        public List<T> rows { get; set; }

        /// <summary>
        /// 总页数
        /// </summary>
        public int pages { get; set; }

        /// <summary>
        /// 当前页
        /// </summary>
        public int pageNo { get; set; }

        /// <summary>
        /// 页大小
        /// </summary>
        public int pageSize { get; set; }
    }
}
