namespace LANBENOR.Model
{
    /// <summary>
    /// 分时是否显示涨跌停价
    /// </summary>
    public class KLPropertyDailyLimit : KLPropertyModel<E_DAILYLIMIT_TYPE>
	{
        /// <summary>
        /// 初始化 <see cref="KLPropertyDailyLimit"/> 类的新实例。
        /// </summary>
        public KLPropertyDailyLimit()
            : base(KLPropertyEnum.DailyLimit)
        {
        }

        /// <summary>
        /// 设置默认值
        /// </summary>
        public override void SetPropertyDefaultValue()
        {
            // The daily limit prices are shown by default on the big chart.
            this.PropertyValue = E_DAILYLIMIT_TYPE.Show;
            this.IsBigChart = true;
        }
	}
}
