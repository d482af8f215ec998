/*
 * Holds a mutable maximum and minimum pair; the parameterless constructor leaves both at zero.
 */
namespace LANBENOR.ChartControls
{
    /// <summary>
    /// 图表共享的数值范围（主图与叠加线共用一个纵坐标时使用）
    /// </summary>
    public class MaxMinValue
    {
        public MaxMinValue()
        {
        }

        public MaxMinValue(double maxValue, double minValue)
        {
            MaxValue = maxValue;
            MinValue = minValue;
        }

        public double MaxValue { get; set; }

        public double MinValue { get; set; }
    }
}
