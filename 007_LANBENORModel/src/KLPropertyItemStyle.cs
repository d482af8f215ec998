namespace LANBENOR.Model
{
    /// <summary>
    /// K线设置属性数据表-图形显示类型
    /// </summary>
    public class KLPropertyItemStyle : KLPropertyModel<E_StockItemStyle>
    {
        /// <summary>
        /// 初始化 <see cref="KLPropertyItemStyle"/> 类的新实例。
        /// </summary>
        public KLPropertyItemStyle() : base(KLPropertyEnum.KLineItemStyle)
        {
        }

        /// <summary>
        /// 设置默认值
        /// </summary>
        public override void SetPropertyDefaultValue()
        {
            this.IsBigChart = true;
            this.PropertyName = KLPropertyEnum.KLineItemStyle;
            this.PropertyValue = E_StockItemStyle.Candle;
            // The text keeps the JSON form the PropertyValue setter writes, so it parses back.
            this.PropertyValueStr = Newtonsoft.Json.JsonConvert.SerializeObject(E_StockItemStyle.Candle);
        }
    }
}
