namespace LANBENOR.App
{
    /// <summary>
    /// 字符串表访问器：表本身不在源码中，按编号返回编号本身的文字（不解码）。
    /// 放在 Model 中，消息键的另一端（CrosslinkManager、NotifyMsgConst）也能以同一编号取到同一个键
    /// </summary>
    public static class StringResources
    {
        public static string dd(int id)
        {
            return id.ToString();
        }
    }
}
