/*
 * Represents a string constant in a formula. Quote characters are stripped from the literal when
 * it is constructed, and the remaining text is what GetContent and ToString return and what
 * equality compares. The numeric value that GetValue reports is a separate settable InternalValue,
 * which stays zero until a caller assigns it. Convert succeeds only when the target is
 * ValueString, and then it returns this same instance; any other target type yields null.
 */
using System;
using LANBENOR.Model;

namespace LANBENOR.FormulaEngine
{
    /// <summary>
    /// 常量值 - 字符串
    /// </summary>
    public class ValueString : BaseValue, ITextValue
    {
        private string _textValue;
        private double _internalValue;

        public ValueString(string value, FormulaParser parser)
            : base(parser)
        {
            // Every occurrence of both quote constants is removed, not only the outer pair, so
            // quotes inside the literal are dropped too; for example "a'b" becomes ab. A null
            // value throws from Replace.
            SetInternalData(value.Replace(Constants.DoubleQuotes, string.Empty)
                .Replace(Constants.Quote, string.Empty));
        }
        public ValueString(string value, FormulaParser parser,EnumExpType expType)
            : base(parser)
        {
            SetInternalData(value.Replace(Constants.DoubleQuotes, string.Empty)
                .Replace(Constants.Quote, string.Empty));
            // This overload lets the caller label the constant with an expression type; the other
            // constructor leaves ExpType as the base sets it.
            ExpType = expType;
        }
        public override string ExpName
        {
            get { return "ValueString"; }
        }
        public string TextValue
        {
            get { return _textValue; }
        }

        /// <summary>
        /// 绘图函数的文字或颜色参数（FormulaParser.GetDrawMethod 标记）：由绘图函数读取，不计算
        /// </summary>
        public bool IsDrawArgument { get; set; }
        #region internal data set
        private void SetInternalData(string value)
        {
            _textValue = value;
        }
        #endregion internal data set

        public override BaseValue Convert(Type type)
        {

            if (type == typeof(ValueString))
            {
                return this;
            }
            return null;
        }

        public override string GetContent()
        {
            return TextValue;
        }

        public override string ToString()
        {
            return TextValue;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            // Equal only to another ValueString whose text matches exactly, with case-sensitive
            // comparison; any other object type is never equal.
            return obj is ValueString && TextValue.Equals((obj as ValueString).TextValue);
        }

        public virtual double InternalValue
        {
            get { return _internalValue; }
            set { _internalValue = value; }
        }

        public override double GetValue()
        {
            return InternalValue;
        }
    }
}
