namespace LANBENOR.Utility
{
    /// <summary>
    /// 界面文字的语言键
    /// </summary>
    public enum LangId
    {
        NoData = 0,
        CallRefuse_No = 1,
        CPP_LangType_hushen = 2,
    }
}
