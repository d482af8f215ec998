/*
 * Fixed texts for the watchlist context menu. Because they are const values, they are copied into
 * calling assemblies at compile time, so changing one requires rebuilding the code that uses it.
 */
namespace LANBENOR.Model.ComponetModel
{
    /// <summary>
    /// 自选股表格右键菜单的菜单名与提示文字
    /// </summary>
    public static class ContextMenuAddNameStr
    {
        public const string JoinStr = "加入自选";
        public const string RemoveStr = "删除自选";
        public const string ClearStr = "清空自选";
        public const string StockGroupStr = "添加到分组";
        public const string MoveTop = "置顶";
        public const string MoveBottom = "置底";
        public const string MultiChartNameStr = "多股同列";
        public const string OwnPlateStr = "所属板块";
        /// <summary>分组股票数已达上限（加入前 CheckAmount 不通过时提示）</summary>
        public const string AddGrpStkOverRL = "分组股票数量已达上限";
    }
}
