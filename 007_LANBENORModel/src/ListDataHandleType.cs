namespace LANBENOR.Model
{
    /// <summary>
    /// 列表数据处理类型
    /// </summary>
    public enum ListDataHandleType
    {
        /// <summary>
        /// 默认
        /// </summary>
        Default = 0,

        /// <summary>
        /// 需要接收，一般用于打开列表 
        /// </summary>
        NeedReceive = 1,
        Auto = Default, // 015 spelling
        Add = 2, // 009: a new list sent with its id
    }
}
