/*
 * Holds one portfolio dropdown entry, pairing the text shown with a PortfolioTypeEnum value and an
 * icon path.
 */
namespace LANBENOR.Model
{
    /// <summary>
    /// 组合下拉
    /// </summary>
    public class PortfolioItemModel
    {
        public PortfolioItemModel()
        {

        }

        public string DisplayName { get; set; }
        /// <summary>
        /// 返回界面枚举值，方便后续业务判断
        /// </summary>
        public PortfolioTypeEnum Value { get; set; }
        /// <summary>
        /// 下拉项图标URL
        /// </summary>
        public string IconPath { get; set; }

        /// <summary>
        /// List controls that render items through ToString show DisplayName.
        /// </summary>
        public override string ToString()
        {
            return DisplayName;
        }
    }
}
