namespace LANBENOR.DataCenter
{
    /// <summary>
    /// Which capital-flow scope the data covers.
    /// </summary>
    public enum BXZJType
    {
        BXZJ,//全市场
        HGT,//沪港通
        SGT,//深港通
        BeiShang = BXZJ,//北上（全市场的另一写法）
        NanXiang = 3,//南向
        JingLiuRu = 4//净流入
    }
}
