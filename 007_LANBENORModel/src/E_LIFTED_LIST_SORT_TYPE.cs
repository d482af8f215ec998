namespace LANBENOR.Model
{
    /// <summary>
    /// 排序方式
    /// </summary>
    public enum E_LIFTED_LIST_SORT_TYPE
    {
        //按日期正序
        LLST_DATE_DESC = 1,
        //按日期倒序
        LLST_DATE_ASC = 2,
        //预期最大涨跌幅（解禁市值/流通市值）排序
        LLST_PRICE_RATE = 3,
        //预期压制指数
        LLST_SCORE = 4
    }
}
