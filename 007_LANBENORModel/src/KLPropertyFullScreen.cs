namespace LANBENOR.Model
{
    /// <summary>
    /// K线设置属性数据表-全屏
    /// </summary>
    public class KLPropertyFullScreen : KLPropertyModel<bool>
    {
        /// <summary>
        /// 初始化 <see cref="KLPropertyFullScreen"/> 类的新实例。
        /// </summary>
        public KLPropertyFullScreen() : base(KLPropertyEnum.GFullScreen)
        {
        }

        /// <summary>
        /// 设置默认值
        /// </summary>
        public override void SetPropertyDefaultValue()
        {
            // Full screen is off by default, and the setting is global and on the big chart.
            this.PropertyValue = false;
            this.IsGlobal = true;
            this.IsBigChart = true;
        }
    }
}
