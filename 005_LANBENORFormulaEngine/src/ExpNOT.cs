using System.Collections.Generic;
using System.Linq;
using LANBENOR.Model;
using LANBENOR.Utility;

namespace LANBENOR.FormulaEngine
{
    /// <summary>
    /// NOT reverses a boolean series bar by bar.
    /// </summary>
    public class ExpNOT : BaseExpUnaryBase<List<bool?>>, IExpHandleData<List<bool?>>, IBoolResults, IBoolValue, ICalcValue
    {
        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="ExpNOT"/> class.
        /// </summary>
        /// <param name="left">The exp.</param>
        /// <remarks>2013/11/1</remarks>
        public ExpNOT(IExpBase left, FormulaParser parser)
            : base(left, parser)
        {
        }
        #endregion

        #region Properites and Fields
        /// <summary>
        /// Получает имя выражения
        /// </summary>
        /// <remarks>2014/6/26</remarks>
        public override string ExpName
        {
            get
            {
                return "NOT";
            }
        }

        /// <summary>
        /// Получает or sets the bool results.
        /// </summary>
        /// <value>
        /// The bool results.
        /// </value>
        /// <remarks>2013/11/1,2013/12/19</remarks>
        public List<bool?> BoolResults
        {
            get
            {
                return TResults;
            }
            // Assignments are ignored, as are assignments to CalcValue.
            set
            {

            }
        }

        /// <summary>
        /// Получает the bool value to calculate. 判断显示value.用计算过程的value
        /// </summary>
        /// <value>
        /// The bool value.
        /// </value>
        /// <remarks>2013/11/1</remarks>
        public bool BoolValue
        {
            get
            {
                if (TResults != null && TResults.Count > 0)
                {
                    bool? result = TResults.LastOrDefault();
                    if (result != null && result.Value)
                    {
                        return true;
                    }
                }
                return false;
            }
        }
        /// <summary>
        /// Получает or sets the calc value. 内存获得value.计算中value
        /// </summary>
        /// <value>
        /// The calc value.
        /// </value>
        /// <remarks>2013/11/1</remarks>
        public double CalcValue
        {
            get
            {
                // Reads 1 only when the last bar is true.
                return BoolValue ? 1 : 0;
            }
            set
            {
            }
        }
        #endregion

        #region Methods
        #region Calculating
        /// <summary>
        /// Обработка данных.
        /// </summary>
        /// <param name="sources">The sources.</param>
        /// <returns></returns>
        /// <remarks>2014/06/26</remarks>
        public List<bool?> HandleData(List<StockItem> sources)
        {
            if (sources == null || sources.Count == 0)
            {
                return null;
            }
            // Results computed earlier are returned as they are.
            if (IsHandled)
            {
                return TResults;
            }
            if (Left.IsBoolResultsNull())
            {
                return null;
            }
            List<bool?> compareResult = null;
            if (Left is IBoolResults)
            {
                IBoolResults iBoolResult = Left as IBoolResults;
                compareResult = iBoolResult.BoolResults;
            }
            if (compareResult == null || compareResult.Count == 0)
            {
                return null;
            }
            var result = new List<bool?>();
            // Iterates to _sourceCount, so the operand's results must be at least that long.
            for (var i = 0; i < _sourceCount; ++i)
            {
                var a = compareResult[i];
                if (a == null)
                {
                    // A null operand bar stays null rather than becoming true.
                    result.Add(default(bool?));
                }
                else
                {
                    result.Add(!compareResult[i].Value);
                }
            }
            return result;
        }
        #endregion
        #endregion
    }
}
