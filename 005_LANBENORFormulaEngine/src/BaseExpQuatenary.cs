/*
 * Base for functions that take four argument expressions and produce a series. Left is the first
 * argument, and the other three have their own properties. Evaluation, key content, reset and
 * disposal walk the four arguments in order. Results reads and writes TResults directly, so the
 * cache and the computation share one list.
 */
using System.Collections.Generic;
using LANBENOR.Model;

namespace LANBENOR.FormulaEngine
{
    public abstract class BaseExpQuatenary : BaseExp<List<StockItem>>, IExpQuatenary, IExpHandleData<List<StockItem>>
    {
        public BaseExpQuatenary(IExpBase firstExp, IExpBase secondExp, IExpBase thridExp, IExpBase fourthExp, FormulaParser parser) : base(firstExp, parser)
        {
            TwoItem = secondExp;
            ThreeItem = thridExp;
            FourItem = fourthExp;
        }

        /// <summary>
        /// Runs after AnalyzeArguments, so every argument's Results already reflects the current
        /// sources.
        /// </summary>
        public abstract List<StockItem> HandleData(List<StockItem> sources);

        private IExpBase _twoItem;

        public IExpBase TwoItem
        {
            get { return _twoItem; }
            set { _twoItem = value; }
        }

        private IExpBase _threeItem;

        public IExpBase ThreeItem
        {
            get { return _threeItem; }
            set { _threeItem = value; }
        }

        private IExpBase _fourItem;

        public IExpBase FourItem
        {
            get { return _fourItem; }
            set { _fourItem = value; }
        }

        public override void AnalyzeArguments()
        {
            // Evaluates the arguments in order against the source list that BaseHandleData just
            // recorded.
            Left?.BaseHandleData(_sourceBackup);
            TwoItem?.BaseHandleData(_sourceBackup);
            ThreeItem?.BaseHandleData(_sourceBackup);
            FourItem?.BaseHandleData(_sourceBackup);
        }

        public override string GetContent()
        {
            // Keys are joined with |, so name F over keys A, B, C, D gives F(A|B|C|D), with an
            // empty slot for a missing argument.
            return Left?.ExpUniqueKey + @"|" + TwoItem?.ExpUniqueKey + @"|" + ThreeItem?.ExpUniqueKey + @"|" + FourItem?.ExpUniqueKey;
        }

        #region IExpBaseResults<List<StockItem>> Members

        public override List<StockItem> Results
        {
            get
            {
                return TResults;
            }
            set { TResults = value; }
        }

        #endregion

        #region IDisposable

        protected override void Dispose(bool disposing)
        {
            Left?.Dispose();

            TwoItem?.Dispose();

            ThreeItem?.Dispose();

            FourItem?.Dispose();

            base.Dispose(disposing);
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Children are reset before this node, so the next evaluation does not return early on
        /// handled arguments.
        /// </summary>
        public override void ResetCache()
        {
            Left?.ResetCache();

            TwoItem?.ResetCache();

            ThreeItem?.ResetCache();

            FourItem?.ResetCache();

            base.ResetCache();
        }

        #endregion
    }
}
