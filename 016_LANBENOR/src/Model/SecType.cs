// Kept out of LANBENOR.Model: 007 has a different SecType (market classes, numbered from 0) there; this one carries the quant wire values.
namespace LANBENOR.QuantCore
{
    /// <summary>
    /// 标的代码的类型。
    /// </summary>
    public enum SecType
    {
        /// <summary>
        /// No member is zero, so default(SecType) matches no named type.
        /// </summary>
        SEC_TYPE_STOCK = 1,//股票
        SEC_TYPE_BOND = 2,//债券
        SEC_TYPE_FUND = 3,//基金

        /// <summary>
        /// 权证。
        /// </summary>
        SEC_TYPE_WARRANT = 4,

        /// <summary>
        /// 指数。
        /// </summary>
        SEC_TYPE_INDEX = 5,

        /// <summary>
        /// 期货。
        /// </summary>
        SEC_TYPE_FUTURES = 6,

        /// <summary>
        /// The numbers jump from 7 to 20, so the values are not a contiguous range.
        /// </summary>
        SEC_TYPE_STOCK_KC = 7,//科创

        /// <summary>
        /// 行业板块。
        /// </summary>
        SEC_TYPE_PLATE = 20,

        /// <summary>
        /// 概念板块。
        /// </summary>
        SEC_TYPE_CONCEPT = 21,
    }
}
