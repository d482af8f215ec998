/*
 * Defines the stored page-layout property under KLPropertyEnum.StockPageState. Its default leaves
 * the left, right and bottom panes expanded and sets both IsGlobal and IsBigChart.
 */
namespace LANBENOR.Model
{
    /// <summary>
    /// 统计页左中右的位置状态
    /// </summary>
    public class KLPropertyPageState : KLPropertyModel<StockPageState>
    {
        public KLPropertyPageState() : base(KLPropertyEnum.StockPageState)
        { }

        public override void SetPropertyDefaultValue()
        {
            PropertyValue = new StockPageState() { IsBottomLayoutCollapsed = false, IsLeftLayoutCollapsed = false, IsRightLayoutCollapsed = false, };
            IsGlobal = true;
            IsBigChart = true;
        }
    }
}
