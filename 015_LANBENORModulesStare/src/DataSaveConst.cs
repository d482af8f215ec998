namespace LANBENOR.Modules.Stare
{
    /// <summary>
    /// Names under which the stare panels hand stock lists on (MMultiStock.Name).
    /// </summary>
    public static class DataSaveConst
    {
        /// <summary>涨停明细：自选股所属板块列表</summary>
        public const string TSelfStockPlateList = "TSelfStockPlateList";
    }
}
