/*
 * Defines the on/off property for up/down candle colouring under KLPropertyEnum.ShowUpDown. The
 * default turns colouring on and marks it global.
 */
namespace LANBENOR.Model
{
    /// <summary>
    /// 是否显示K线涨跌颜色
    /// </summary>
    public class KLPropertyShowUpDown : KLPropertyModel<bool>
    {
        public KLPropertyShowUpDown() : base(KLPropertyEnum.ShowUpDown)
        { }

        public override void SetPropertyDefaultValue()
        {
            PropertyValue = true;
            IsGlobal = true;
        }
    }
}
