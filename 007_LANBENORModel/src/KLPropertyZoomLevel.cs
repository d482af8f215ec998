/*
 * Defines the integer zoom-level property under KLPropertyEnum.ZoomLevel. The default sets level 0
 * and touches neither the IsGlobal nor the IsBigChart flag.
 */
namespace LANBENOR.Model
{
    /// <summary>
    /// 屏幕缩放级别(数据框移动单位)【主图副图共用】
    /// </summary>
    public class KLPropertyZoomLevel : KLPropertyModel<int>
    {
        public KLPropertyZoomLevel() : base(KLPropertyEnum.ZoomLevel)
        { }

        public override void SetPropertyDefaultValue()
        {
            PropertyValue = 0;
        }
    }
}
