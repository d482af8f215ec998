namespace LANBENOR.Model
{
    /// <summary>
    /// 浮动条设置 0=不显示、1=平时藏起来，有点触发弹出、2=通过择时（自动判断涨跌显示浮动条） 3=自适应大小图
    /// </summary>
    public class KLPropertyFloatingSet : KLPropertyModel<E_FLOATINGWIN_DISPLAYWAY>
	{
        /// <summary>
        /// 初始化 <see cref="KLPropertyFloatingSet"/> 类的新实例。
        /// </summary>
        public KLPropertyFloatingSet() : base(KLPropertyEnum.FloatingSet)
        {
        }

        /// <summary>
        /// Sets the property default value
        /// </summary>
        public override void SetPropertyDefaultValue()
        {
            // The floating bar defaults to SMART, and the setting is global.
            this.PropertyValue = E_FLOATINGWIN_DISPLAYWAY.SMART;
            this.IsGlobal = true;
        }
	}
}
