/*
 * Base for three-argument functions of any result type. BaseHandleData triggers AnalyzeArguments,
 * which evaluates Left, Center and Right in that order against the recorded sources before the
 * subclass's HandleData runs. Reset and disposal walk the same three children before the node
 * itself. NeedReturn is held here as a plain settable flag.
 */
using System.Collections.Generic;
using LANBENOR.Model;

namespace LANBENOR.FormulaEngine
{
    public abstract class BaseExpTernaryBase<T> : BaseExp<T>, IExpTernaryBase<T>, IExpHandleData<T>, INeedReturn
    {
        #region Public Constructors

        public BaseExpTernaryBase(IExpBase left, IExpBase center, IExpBase right, FormulaParser parser) : base(left, parser)
        {
            Center = center;
            Right = right;
        }

        #endregion

        /// <summary>
        /// Called after all three arguments are evaluated, so their Results can be read directly.
        /// </summary>
        public abstract T HandleData(List<StockItem> sources);

        #region IExpTernary Members

        private IExpBase _center;

        public IExpBase Center
        {
            get { return _center; }
            set { _center = value; }
        }

        private IExpBase _right;

        public IExpBase Right
        {
            get { return _right; }
            set { _right = value; }
        }

        private bool _needReturn;

        public bool NeedReturn
        {
            get { return _needReturn; }
            set { _needReturn = value; }
        }

        #endregion

        #region IExpBaseAnalyze Members

        public override void AnalyzeArguments()
        {
            Left?.BaseHandleData(_sourceBackup);

            Center?.BaseHandleData(_sourceBackup);

            Right?.BaseHandleData(_sourceBackup);
        }

        #endregion

        #region IExpBaseUniqueKey Members

        /// <summary>
        /// Argument keys are joined with | in Left, Center, Right order, and a null argument
        /// contributes an empty string.
        /// </summary>
        public override string GetContent()
        {
            return Left?.ExpUniqueKey + @"|" + Center?.ExpUniqueKey + @"|" + Right?.ExpUniqueKey + @")";
        }

        #endregion

        #region IDisposable

        protected override void Dispose(bool disposing)
        {
            Left?.Dispose();

            Center?.Dispose();

            Right?.Dispose();

            base.Dispose(disposing);
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Children are reset first, so the next BaseHandleData recomputes the whole subtree
        /// instead of returning early on handled children.
        /// </summary>
        public override void ResetCache()
        {
            Left?.ResetCache();

            Center?.ResetCache();

            Right?.ResetCache();

            base.ResetCache();
        }

        #endregion
    }
}
