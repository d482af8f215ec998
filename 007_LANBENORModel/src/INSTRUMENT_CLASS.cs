namespace LANBENOR.Model
{
    /// <summary>
    /// Instrument classes as MQuote compares them with its StockType, which holds the E_SEC_TYPE number of the code.
    /// </summary>
    public enum INSTRUMENT_CLASS
    {
        InsType_StockA = E_SEC_TYPE.E_ST_STOCK,
        InsType_Index = E_SEC_TYPE.E_ST_INDEX,
        InsType_Block = E_SEC_TYPE.E_ST_PLATE,
        /// <summary>
        /// Stock-index futures, which like A shares have limit prices and inside/outside volume.
        /// </summary>
        InsType_StockIndex = E_SEC_TYPE.E_ST_FUTURES
    }
}
