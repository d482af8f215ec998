namespace LANBENOR.Model
{
    //iOS推送的类型，ps:您的持仓xxx现价与止损位接近 /您的成本价xxx数十只个股上涨至关注突破价
    public enum E_PUSH_ALERT_TYPE
    {
        /// <summary>
        /// The values start at 1, so a default of 0 names no alert type.
        /// </summary>
        E_PAT_CHIP = 1,  // 成本价
        E_PAT_BS = 2,    // 价格接近止损位/接近突破价
    }
}
