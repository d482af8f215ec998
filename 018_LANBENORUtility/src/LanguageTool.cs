namespace LANBENOR.Utility
{
    /// <summary>
    /// 语言文字表的访问入口。文字表不随程序提供：返回键本身的文本。
    /// </summary>
    public static class LanguageTool
    {
        public static string GetValue(LangId id)
        {
            return id.ToString();
        }
    }
}
