/*
 * Defines the main-chart Y-scale property under KLPropertyEnum.YScaleType. It defaults to
 * YScaleTypeEnum.Default and is flagged big-chart, with IsGlobal left untouched.
 */
namespace LANBENOR.Model
{
    /// <summary>
    /// 主图走势缩放类型
    /// </summary>
    public class KLPropertyScaleType : KLPropertyModel<YScaleTypeEnum>
    {
        public KLPropertyScaleType() : base(KLPropertyEnum.YScaleType)
        { }

        public override void SetPropertyDefaultValue()
        {
            PropertyValue = YScaleTypeEnum.Default;
            IsBigChart = true;
        }
    }
}
