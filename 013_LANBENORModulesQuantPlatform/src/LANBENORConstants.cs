namespace LANBENOR.Modules.QuantPlatform
{
    /// <summary>
    /// 输入框的默认内容
    /// </summary>
    public static class LANBENORConstants
    {
        /// <summary>
        /// 数字输入框清空后补上的内容
        /// </summary>
        public const string DefaultAppNumbericContent = "0";
    }
}
