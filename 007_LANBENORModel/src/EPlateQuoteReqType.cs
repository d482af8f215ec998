namespace LANBENOR.Model
{
    /// <summary>
    /// 板块行情请求类型 (PlateQuoteReq.ePlateQuoteReqType); the values are those of
    /// E_PLATE_QUOTE_REQ_TYPE where it has one.
    /// </summary>
    public enum EPlateQuoteReqType
    {
        /// <summary>
        /// 行业板块
        /// </summary>
        PLATE_REQ_INDUSTRY = E_PLATE_QUOTE_REQ_TYPE.E_PQT_PLATE_BUSS,
        /// <summary>
        /// 地区板块
        /// </summary>
        PLATE_REQ_AREA = E_PLATE_QUOTE_REQ_TYPE.E_PQT_PLATE_REGION,
        /// <summary>
        /// 风格板块 (no member of E_PLATE_QUOTE_REQ_TYPE; a value it does not use)
        /// </summary>
        PLATE_REQ_STYLE = 19
    }
}
