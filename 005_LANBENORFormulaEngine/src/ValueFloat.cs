/*
 * Holds a constant double with no parser attached. It can convert itself to a whole-number value
 * by truncation.
 */
using System;

namespace LANBENOR.FormulaEngine
{
    /// <summary>
    /// Object for storing float value
    /// </summary>
    public class ValueFloat : BaseValue
    {
        private double _value;

        public ValueFloat(double value)
            : base(null)
        {
            _value = value;
        }

        public override string ExpName
        {
            get
            {
                return "Float";
            }
        }

        /// <summary>
        /// Any type other than ValueFloat gives a ValueInteger, and the cast truncates toward zero:
        /// 2.9 becomes 2, and -2.9 becomes -2.
        /// </summary>
        public override BaseValue Convert(Type type)
        {
            if (type == typeof(ValueFloat))
                return this;
            else
                return new ValueInteger((int)this.GetValue());
        }

        public override double GetValue()
        {
            return _value;
        }

        public override string GetContent()
        {
            // Formatted with the current culture, so 2.5 may appear as "2.5" or "2,5".
            return _value.ToString();
        }
    }
}
