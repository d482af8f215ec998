namespace LANBENOR.Model
{
    /// <summary>
    /// 集合竞价
    /// </summary>
    public class KLPropertyCallAuction : KLPropertyModel<CallAuctionDisplayEnum>
	{
        /// <summary>
        /// 初始化 <see cref="KLPropertyCallAuction"/> 类的新实例。
        /// </summary>
        public KLPropertyCallAuction()
            : base(KLPropertyEnum.CallAuction)
        {
        }

        /// <summary>
        /// 设置默认值
        /// </summary>
        public override void SetPropertyDefaultValue()
        {
            // By default the call auction is auto-hidden on the big chart.
            this.PropertyValue = CallAuctionDisplayEnum.AutoHide;
            this.IsBigChart = true;
        }
	}
}
