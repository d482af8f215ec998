namespace LANBENOR.Model
{
    /// <summary>
    /// 联动消息的事件类型
    /// </summary>
    public enum MsgEventTypeEnum
    {
        None = 0,

        /// <summary>盘中异动</summary>
        DailyChanges = 1,
    }
}
