/*
 * Declares the small value sets the stock module passes between its views and models: trade-size
 * tiers, K-line position flags, buy or sell queue side, composition grouping, financial statement
 * kind and transaction unit, plus the row-selection event delegate. Every enum except the K-line
 * one reserves zero as Null for an unset value.
 */
namespace LANBENOR.Modules.Stock
{
    /// <summary>
    /// 大单类型
    /// </summary>
    public enum BigTradeType
    {
        Null = 0,
        General = 1,
        Medium = 2,
        Large = 3,
        SuperLarge = 4,
    }


    public delegate void RowSelectedEventHandle(object sender, RowSelectedEventArgs e);
    /// <summary>
    /// K线类型
    /// </summary>
    public enum E_KLINEPOSITION
    {
        /// <summary>
        /// Each value is a single bit, so positions can be combined with bitwise OR and tested with
        /// AND.
        /// </summary>
        FIRST = 0X01,//0000 0001
        SECOND = 0x02, //0000 0010
        THIRD = 0x04, //0000 0100
        FOURTH = 0x08, //0000 1000
    }

    /// <summary>
    /// 成交类型
    /// </summary>
    public enum QueueType
    {
        Null = 0,

        Buy = 1,

        Sell = 2,

    }

    public enum MainCompositionDtoType
    {
        Null = 0,
        Product = 1, //产品
        Regional = 3, //地域
        Industry = 2 //行业
    }
    /// <summary>
    /// F10财务数据类型
    /// </summary>
    public enum FinancialType
    {
        Null = 0,
        MainIndicator = 1,//主要指标
        IncomeStatement = 2,//利润表
        AssetsAndLiabilities = 3,//资产负债表
        CashFlow = 4,//现金流量表
    }

    public enum TransType
    {
        Null = 0,
        Hand = 1,
        Money = 2
    }
}
