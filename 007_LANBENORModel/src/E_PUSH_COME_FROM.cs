namespace LANBENOR.Model
{
    /// <summary>
    /// 推送消息的来源
    /// </summary>
    public enum E_PUSH_COME_FROM
    {
        /// <summary>
        /// Zero means the push was not marked with a source.
        /// </summary>
        E_PUSH_COME_FROM_DEFAULT = 0,   // 普通类推送，没有进行来源区分
        E_PUSH_COME_FROM_CRM = 1, // 通过crm进行推送的消息
        E_PUSH_COME_FROM_CONSOLE = 2  // 通过管理端界面进行推送的消息
    }
}
