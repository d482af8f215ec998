namespace LANBENOR.Model
{
    /// <summary>
    /// 行情价格精度标志（SecQuote.iTpFlag，小数位数）；eTpNodef 为未定义
    /// </summary>
    public enum ETPFlag
    {
        eTpNodef = 0,
    }
}
