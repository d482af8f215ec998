namespace LANBENOR.Model
{
    /// <summary>
    /// SecQuote.eSecStatus 的取值（int 形式）
    /// </summary>
    public static class SecStatus
    {
        /// <summary>
        /// 连续竞价：正常交易（未停牌）
        /// </summary>
        public const int CONTINUOUS_AUCTION = (int)E_SEC_STATUS.E_SS_NORMAL;
    }
}
