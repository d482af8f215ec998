/*
 * Holds the collapsed or expanded state of three side panels of a stock view, as a value that can
 * be copied and compared. Clone makes an independent copy with the same three flags. Compare
 * reports whether another value is a StockPageState with all three flags equal.
 */
namespace LANBENOR.Model
{
    /// <summary>
    /// 股票界面状态
    /// </summary>
    public class StockPageState : IKLPropertyValue
    {
        /// <summary>
        /// 左侧布局是否折叠(左侧固化有分组窗口和热搜窗口，可以折叠的)
        /// </summary>
        public bool IsLeftLayoutCollapsed { get; set; }
        /// <summary>
        /// 右侧布局是否折叠(右侧固化lv2、股票五档)
        /// </summary>
        public bool IsRightLayoutCollapsed { get; set; }
        /// <summary>
        /// 底部布局是否折叠(底部固化了左侧为需要登录选择账号窗口，右侧为登录帐号下的一些窗口、持仓列表、委托列表等)
        /// </summary>
        public bool IsBottomLayoutCollapsed { get; set; }

        /// <summary>
        /// Copies each flag into a new instance, so a later change to the copy does not affect this
        /// object.
        /// </summary>
        public IKLPropertyValue Clone()
        {
            var item = new StockPageState();
            item.IsLeftLayoutCollapsed = this.IsLeftLayoutCollapsed;
            item.IsRightLayoutCollapsed = this.IsRightLayoutCollapsed;
            item.IsBottomLayoutCollapsed = this.IsBottomLayoutCollapsed;
            return item;
        }
        public bool Compare(IKLPropertyValue newValue)
        {
            StockPageState newState;
            // The `as` cast gives null for a null argument or for any other implementation of the
            // interface. Both of those cases fall through to false.
            if ((newState = newValue as StockPageState) != null)
            {
                return IsLeftLayoutCollapsed == newState.IsLeftLayoutCollapsed
                    && IsRightLayoutCollapsed == newState.IsRightLayoutCollapsed
                    && IsBottomLayoutCollapsed == newState.IsBottomLayoutCollapsed;
            }
            return false;
        }
    }
}
