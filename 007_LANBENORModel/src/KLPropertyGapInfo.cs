namespace LANBENOR.Model
{
    /// <summary>
    /// 日K/周K跳空属性
    /// </summary>
    public class KLPropertyGapInfo : KLPropertyModel<int>
    {
        /// <summary>
        /// 初始化 <see cref="KLPropertyGapInfo"/> 类的新实例。
        /// </summary>
        public KLPropertyGapInfo() : base(KLPropertyEnum.GapInfo)
        {
        }

        /// <summary>
        /// 设置默认值
        /// </summary>
        public override void SetPropertyDefaultValue()
        {
            // The gap setting defaults to 0 and is global.
            this.PropertyValue = 0;
            this.IsGlobal = true;
        }
    }
}
