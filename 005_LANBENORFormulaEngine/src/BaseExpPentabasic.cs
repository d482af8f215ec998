/*
 * Base for functions that take five argument expressions and produce a series. The first argument
 * is Left, and the other four have their own properties. Evaluation, key content, reset and
 * disposal all walk the five arguments in order. Results reads and writes TResults directly, so
 * computed and cached series are one list.
 */
using System.Collections.Generic;
using LANBENOR.Model;

namespace LANBENOR.FormulaEngine
{
    public abstract class BaseExpPentabasic : BaseExp<List<StockItem>>, IExpPentabasic, IExpHandleData<List<StockItem>>
    {
        public BaseExpPentabasic(IExpBase firstExp, IExpBase secondExp, IExpBase thridExp,
            IExpBase fourthExp, IExpBase fifthExp, FormulaParser parser) : base(firstExp, parser)
        {
            TwoItem = secondExp;
            ThreeItem = thridExp;
            FourItem = fourthExp;
            FiveItem = fifthExp;
        }

        /// <summary>
        /// Called by BaseHandleData after AnalyzeArguments, so each argument's Results is already
        /// filled from the same source list.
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

        private IExpBase _fiveItem;

        public IExpBase FiveItem
        {
            get { return _fiveItem; }
            set { _fiveItem = value; }
        }

        /// <summary>
        /// Evaluates each non-null argument, first to fifth, against the source list that
        /// BaseHandleData recorded just before.
        /// </summary>
        public override void AnalyzeArguments()
        {
            Left?.BaseHandleData(_sourceBackup);
            TwoItem?.BaseHandleData(_sourceBackup);
            ThreeItem?.BaseHandleData(_sourceBackup);
            FourItem?.BaseHandleData(_sourceBackup);
            FiveItem?.BaseHandleData(_sourceBackup);
        }

        /// <summary>
        /// Joins the five argument keys with |, and a missing argument leaves an empty slot. With
        /// keys A to E and name F, the node key is F(A|B|C|D|E).
        /// </summary>
        public override string GetContent()
        {
            return Left?.ExpUniqueKey + @"|" + TwoItem?.ExpUniqueKey + @"|" + ThreeItem?.ExpUniqueKey + @"|" + FourItem?.ExpUniqueKey + @"|" + FiveItem?.ExpUniqueKey;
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

            FiveItem?.Dispose();

            base.Dispose(disposing);
        }

        #endregion

        #region Public Methods

        public override void ResetCache()
        {
            Left?.ResetCache();

            TwoItem?.ResetCache();

            ThreeItem?.ResetCache();

            FourItem?.ResetCache();

            FiveItem?.ResetCache();

            base.ResetCache();
        }

        #endregion
    }
}
