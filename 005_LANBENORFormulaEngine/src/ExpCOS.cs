/*
 * Wraps Math.Cos as a unary calculation, returning the cosine of each value taken in radians; for
 * example 0 gives 1 and π gives -1.
 */
using LANBENOR.Model;

using System;

namespace LANBENOR.FormulaEngine
{
    public class ExpCOS : BaseExpUnaryBusiness
    {
        #region Constructors

        public ExpCOS(IExpBase keyMethod, FormulaParser formulaParser)
            : base(keyMethod, formulaParser)
        {
        }

        #endregion Constructors

        #region Properties

        public override string ExpName => "COS";

        #endregion Properties

        #region Methods

        public override double Calculate(double value)
        {
            return Math.Cos(value);
        }

        #endregion Methods
    }
}
