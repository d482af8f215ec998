namespace LANBENOR.Model
{
    /// <summary>
    /// 自选股分组类型（GroupInfo.iGrpId）
    /// </summary>
    public enum P_GROUP
    {
        /// <summary>
        /// 自定义分组
        /// </summary>
        ZiDinYi = 0
    }
}
