namespace LANBENOR.Modules.Discovery
{
    /// <summary>
    /// 网页通过 BoundObjectDeduction 发来的任务名（消息键形如 "任务名_代码"）
    /// </summary>
    public static class TaskName
    {
        /// <summary>打开个股详情</summary>
        public const string STOCK_TOOL_DETAIL = "STOCK_TOOL_DETAIL";
    }
}
