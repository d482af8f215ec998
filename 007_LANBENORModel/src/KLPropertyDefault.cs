namespace LANBENOR.Model
{
    /// <summary>
    /// 默认的K线设置属性
    /// </summary>
    public class KLPropertyDefault : KLPropertyModel<string>
    {
        /// <summary>
        /// 初始化 <see cref="KLPropertyDefault"/> 类的新实例。
        /// </summary>
        /// <param name="kLProperty">K线设置属性</param>
        public KLPropertyDefault(KLPropertyEnum kLProperty) : base(kLProperty)
        {
        }

        /// <summary>
        /// 设置默认值
        /// </summary>
        public override void SetPropertyDefaultValue()
        {
            // The default is null, so PropertyValueStr holds the JSON text for null.
            this.PropertyValue = null;
        }
    }
}
