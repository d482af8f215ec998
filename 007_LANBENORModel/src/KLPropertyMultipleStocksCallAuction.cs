/*
 * Multi-stock call auction setting whose default is Hide on the big chart, unlike the single-stock
 * default AutoHide.
 */
namespace LANBENOR.Model
{
    /// <summary>
    /// 多股集合竞价
    /// </summary>
    public class KLPropertyMultipleStocksCallAuction : KLPropertyModel<CallAuctionDisplayEnum>
	{
        /// <summary>
        /// 初始化 <see cref="KLPropertyMultipleStocksCallAuction"/> 类的新实例。
        /// </summary>
        public KLPropertyMultipleStocksCallAuction()
            : base(KLPropertyEnum.MultipleStocksCallAuction)
        {
        }

        /// <summary>
        /// 设置默认值
        /// </summary>
        public override void SetPropertyDefaultValue()
        {
            // Set through the PropertyValue setter, so the JSON text is filled in as well.
            this.PropertyValue = CallAuctionDisplayEnum.Hide;
            this.IsBigChart = true;
        }
	}
}
