namespace LANBENOR.Modules.Discovery
{
    /// <summary>
    /// 集合竞价页签（CallAuctionPanel 单选按钮的 Tag 即成员名）
    /// </summary>
    public enum CallAuctionType
    {
        /// <summary>竞价表</summary>
        Table = 0,

        /// <summary>超级竞价池</summary>
        SuperCatchLimit = 1,
    }
}
