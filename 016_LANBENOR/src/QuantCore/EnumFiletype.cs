namespace LANBENOR.QuantCore
{
    /// <summary>
    /// Folder is 0 and so is the default value.
    /// </summary>
    public enum EnumFiletype
    {
        /// <summary>
        /// 目录
        /// </summary>
        Folder,
        /// <summary>
        /// 文件
        /// </summary>
        File
    }
}
