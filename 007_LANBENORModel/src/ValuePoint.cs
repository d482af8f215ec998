/*
 * A value type holding one data point: a double value, its date and a deviation, with no encoding
 * members. In a default instance both doubles are 0 and Date is DateTime.MinValue.
 */
namespace LANBENOR.Model
{
    /// <summary>
    /// 净值数据实体
    /// </summary>
    public struct ValuePoint
    {
        private double _value;
        private System.DateTime _date;
        private double _deviation;

        public double Value
        {
            get { return this._value; }
            set { this._value = value; }
        }

        public System.DateTime Date
        {
            get { return this._date; }
            set { this._date = value; }
        }

        public double Deviation
        {
            get { return this._deviation; }
            set { this._deviation = value; }
        }
    }
}
