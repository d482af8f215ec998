using System.Windows.Controls;

namespace LANBENOR.ControlsLibrary
{
    /// <summary>
    /// 证券列表表格；GroupGuid 为所显示的自选股分组
    /// </summary>
    public class SecStockListGrid : DataGrid
    {
        public string GroupGuid { get; set; }

        public string GetGroupGuid()
        {
            return GroupGuid ?? string.Empty;
        }
    }
}
