namespace LANBENOR.Model
{
    /// <summary>
    /// 板块类型
    /// </summary>
    public enum PlateTypeEnum
    {
        /// <summary>
        /// 行业
        /// </summary>
        E_SQPCS_PLATE_HY=0,
        /// <summary>
        /// 概念
        /// </summary>
        E_SQPCS_PLATE_GN = 1,
        /// <summary>
        /// 地域
        /// </summary>
        E_SQPCS_PLATE_DY = 2,
    }
}
