namespace LANBENOR.Model
{
    /// <summary>
    /// 单位手 or 单位金额
    /// </summary>
    public class KLPropertyHandOrAmountWay : KLPropertyModel<bool>
	{
        /// <summary>
        /// 初始化 <see cref="KLPropertyHandOrAmountWay"/> 类的新实例。
        /// </summary>
        public KLPropertyHandOrAmountWay()
            : base(KLPropertyEnum.HandOrAmountWay)
        {
        }

        /// <summary>
        /// The set property default value
        /// </summary>
        public override void SetPropertyDefaultValue()
        {
            // The default unit is true, and the setting is global.
            this.PropertyValue = true;
            this.IsGlobal = true;
        }
	}
}
