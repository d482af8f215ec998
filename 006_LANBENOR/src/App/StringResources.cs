namespace LANBENOR.App
{
    /// <summary>
    /// 字符串表访问器：表本身不在源码中，按编号返回编号本身的文字（不解码）
    /// </summary>
    internal static class StringResources
    {
        public static string dd(int id)
        {
            return id.ToString();
        }
    }
}
