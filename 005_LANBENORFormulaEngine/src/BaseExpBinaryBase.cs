/*
 * Gives two-operand expression nodes their shared handling. Left comes from the base class and
 * Right is held here. Argument analysis, cache reset and disposal are forwarded to both children
 * before this node's own base work.
 */
using System.Collections.Generic;
using LANBENOR.Model;

namespace LANBENOR.FormulaEngine
{
    /// <summary>
    /// Base of the two-operand expressions: Left and Right are evaluated on the same source series
    /// before this node computes.
    /// </summary>
    public abstract class BaseExpBinaryBase<T> : BaseExp<T>, IExpBinaryBase
    {
        #region Public Constructors

        public BaseExpBinaryBase(IExpBase left, IExpBase right, FormulaParser parser) : base(left, parser)
        {
            Right = right;
        }

        #endregion

        #region IExpBinaryBase Members

        private IExpBase _right;

        public IExpBase Right
        {
            get { return _right; }
            set { _right = value; }
        }

        #endregion

        #region IExpBaseAnalyze Members

        public override void AnalyzeArguments()
        {
            // Both operands receive the same backed-up source series, Left first, and a missing
            // operand is skipped.
            Left?.BaseHandleData(_sourceBackup);

            Right?.BaseHandleData(_sourceBackup);
        }

        #endregion

        #region IExpBaseUniqueKey Members

        public override string GetContent()
        {
            // The key joins both children's keys with a bar, so swapped operands give a different
            // key. A missing operand contributes an empty part.
            return Left?.ExpUniqueKey + @"|" + Right?.ExpUniqueKey;
        }

        #endregion

        #region IDisposable

        protected override void Dispose(bool disposing)
        {
            // Children are disposed before the base, whatever the value of disposing.
            Left?.Dispose();

            Right?.Dispose();

            base.Dispose(disposing);
        }

        #endregion

        #region Public Methods

        public override void ResetCache()
        {
            Left?.ResetCache();

            Right?.ResetCache();

            base.ResetCache();
        }

        #endregion
    }
}
