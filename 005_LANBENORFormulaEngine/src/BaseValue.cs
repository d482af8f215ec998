/*
 * Base for leaf values with no left child. GetValue supplies the constant, and Calculate returns
 * its input unchanged. The unique key is the content alone, with no name or parentheses, falling
 * back to an empty string when the content is null.
 */
using System;
using LANBENOR.Model;

namespace LANBENOR.FormulaEngine
{
    public abstract class BaseValue : BaseExpUnaryBase<double>, IExpUnaryBase
    {
        #region Public Constructors

        public BaseValue(FormulaParser parser) : base(null, parser)
        {
        }

        #endregion

        /// <summary>
        /// Conver In Term of ID;
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public abstract BaseValue Convert(Type type);

        public abstract double GetValue();

        #region Override Methods

        public override double Calculate(double value)
        {
            return value;
        }

        public override string ExpUniqueKey => GetContent() ?? String.Empty;
        #endregion
    }
}
