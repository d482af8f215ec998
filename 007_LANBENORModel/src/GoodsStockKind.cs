namespace LANBENOR.Model
{
    /// <summary>
    /// Product kinds a permission update can concern (ProductPermission.Tag compares to the name).
    /// </summary>
    public enum GoodsStockKind
    {
        /// <summary>沪深列表</summary>
        HushenList = 0
    }
}
