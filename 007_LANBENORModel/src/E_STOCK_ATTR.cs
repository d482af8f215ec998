namespace LANBENOR.Model
{
    /// <summary>
    /// 证券属性键（SecStatInfo.stSecAttr.mSecAttr 的键），与 E_SEC_ATTR 同一键空间
    /// </summary>
    public enum E_STOCK_ATTR
    {
        SSA_MARGINTRADE = E_SEC_ATTR.E_SEC_ATTR_MARGIN, //融资融券
        SSA_SZXY_CYBINCLUDE = 20, //深圳信用：创业板纳入融资融券（新键，在 E_SEC_ATTR 之后）
    }
}
