namespace LANBENOR.Model
{
    /// <summary>
    /// 分组信息
    /// </summary>
    public interface IGroupSecInfo
    {
        /// <summary>
        /// 分组标识
        /// </summary>
        string guid { get; set; }

        /// <summary>
        /// 2014年4月7日 16:54:46 新增，用作记录客户端分组的index
        /// </summary>
        int NewIndex { get; set; }

        /// <summary>
        /// Nullable, so "not set" is a third state apart from true and false.
        /// </summary>
        bool? IsTop { get; set; }

        string sGroupId { get; set; }

        string sGroupName { get; set; }

        /// <summary>
        /// Flags the group as deleted rather than removing the record.
        /// </summary>
        bool isDel { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        int iCreateTime { get; set; }

        /// <summary>
        /// 修改时间
        /// </summary>
        int iUpdateTime { get; set; }

        /// <summary>
        /// A long, unlike the int create and update times above it.
        /// </summary>
        long lUptTimeExt { get; set; }
    }
}
