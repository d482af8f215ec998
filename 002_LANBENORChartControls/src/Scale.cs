/*
 * Holds one axis tick: a position on the axis and the value shown there, both set by the
 * constructor. It also has an optional assist value, such as turnover or amount, which stays
 * default(T) until assigned.
 */
namespace LANBENOR.ChartControls
{
    /// <summary>
    /// X,Y轴刻度信息
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class Scale<T>
    {
        private double pos;
        private T val;
        private T assistVal;
        public Scale(double pos, T value)
        {
            this.Pos = pos;
            this.Value = value;
        }
        public double Pos
        {
            get
            {
                return pos;
            }
            set
            {
                pos = value;
            }
        }

        /// <summary>
        /// 刻度值
        /// </summary>
        public T Value
        {
            get
            {
                return val;
            }
            set
            {
                val = value;
            }
        }

        /// <summary>
        /// 辅助刻度[如换手率，成交额]
        /// </summary>
        public T AssistValue
        {
            get
            {
                return assistVal;
            }
            set
            {
                assistVal = value;
            }
        }
    }
}
