/*
 * Holds a constant int with no parser attached. It converts to itself or to a ValueFloat, and to
 * nothing else.
 */
using System;

namespace LANBENOR.FormulaEngine
{
    /// <summary>
    /// Object for storing integer value
    /// </summary>
    public class ValueInteger : BaseValue
    {
        private int _value;

        public ValueInteger(int value)
            : base(null)
        {
            _value = value;
        }
        public override string ExpName
        {
            get
            {
                return "Integer";
            }
        }

        /// <summary>
        /// Returns this node for ValueInteger and a float copy for ValueFloat; any other type gives
        /// null, so callers must check the result.
        /// </summary>
        public override BaseValue Convert(Type type)
        {
            if (type == typeof(ValueInteger))
                return this;

            if (type == typeof(ValueFloat))
            {
                // Every int fits exactly in a double, so 7 becomes 7.0 with no loss.
                return new ValueFloat(this.GetValue());
            }

            return null;
        }

        public override string ToString()
        {
            // Concatenating with an empty string formats the double form of the value, so 7 prints
            // as "7".
            return this.GetValue() + "";
        }

        public override double GetValue()
        {
            return _value;
        }

        public override string  GetContent()
        {
            return _value.ToString();
        }
    }
}
