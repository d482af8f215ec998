namespace LANBENOR.DataCenter
{
    /// <summary>
    /// Which capital-flow scope the data covers.
    /// </summary>
    public enum BXZJType
    {
        BXZJ,//全市场
        HGT,//沪港通
        SGT//深港通
    }
}
