/*
 * Turns the current bars into a series of one extra-data keyword, reading straight from sources
 * rather than from a cache. The constructor takes Keyword and IsKLineKeyword from an
 * ObjExtraDataKeyword operand. HandleData clones each of the first _sourceCount bars with the
 * keyword's value, and GetIndexValue reads one result by TargetIndex. On minute bars, the
 * THREE_DAY and ONE_MONTH keywords yield a running volume total instead of a property value.
 */
using System.Collections.Generic;
using LANBENOR.Model;
using LANBENOR.Utility;

namespace LANBENOR.FormulaEngine
{
    public class ExpKLineKeyword : BaseExpUnaryBusiness, IExpArray
    {
        #region Constructor
        public ExpKLineKeyword(IExpBase left, FormulaParser parser)
            : base(left, parser)
        {
            // Keyword and IsKLineKeyword are set only for an ObjExtraDataKeyword operand; any
            // other operand leaves them as they were.
            if (Left is ObjExtraDataKeyword)
            {
                ObjExtraDataKeyword objExtraDataKeyword = Left as ObjExtraDataKeyword;
                this.Keyword = objExtraDataKeyword.Keyword;
                this.IsKLineKeyword = objExtraDataKeyword.IsKLineKeyword;
            }
        }
        #endregion

        #region Properites and Fields
        /// <summary>
        /// Является ли К-линия характерной? 
        /// </summary>
        /// <remarks>2014/06/26</remarks>
        private bool _isKLineKeyword = false;
        /// <summary>
        /// Получает или задает value.是否是关键字
        /// </summary>
        /// <remarks>2014/06/25</remarks>
        public bool IsKLineKeyword
        {
            get { return _isKLineKeyword; }
            set { _isKLineKeyword = value; }
        }

        /// <summary>
        /// Получает the unique key of the current expression.
        /// </summary>
        /// <value>
        /// The exp unique key.
        /// </value>
        /// <remarks>2014/06/27</remarks>
        public override string ExpUniqueKey
        {
            get
            {
                // Uses the left operand's key, so operands with equal keys give equal keys here.
                return GetContent();
            }
        }

        /// <summary>
        /// Получает имя выражения
        /// </summary>
        /// <remarks>2014/06/26</remarks>
        public override string ExpName
        {
            get
            {
                return "KLINEKEYWORD";
            }
        }

        /// <summary>
        /// Defaults to 0, the first result.
        /// </summary>
        private int _targetIndex = 0;
        /// <summary>
        /// Получает или задает индекс цели
        /// </summary>
        /// <remarks>2014/06/26</remarks>
        public int TargetIndex
        {
            get { return _targetIndex; }
            set { _targetIndex = value; }
        }
        #endregion

        #region Methods
        #region GetContent The contents of expression
        /// <summary>
        /// Gets the content.
        /// </summary>
        /// <returns></returns>
        /// <remarks>2014/06/26</remarks>
        public override string GetContent()
        {
            return Left.ExpUniqueKey;
        }
        #endregion

        #region GetIndexValue
        /// <summary>
        /// Gets the index value.
        /// </summary>
        /// <returns></returns>
        /// <remarks>2014/06/26</remarks>
        public double GetIndexValue()
        {
            // No results, or TargetIndex outside 0..Count-1, returns 0 instead of throwing: with 3
            // results, index 3 gives 0.
            if (Results == null || TargetIndex > Results.Count - 1 || TargetIndex< 0)
            {
                return 0;
            }
            return Results[TargetIndex].Value;
        }
        #endregion

        #region HandleData
        /// <summary>
        /// Handles the data.
        /// </summary>
        /// <param name="sources">The sources.</param>
        /// <returns></returns>
        /// <remarks>2014/06/26</remarks>
        public override List<StockItem> HandleData(List<StockItem> sources)
        {
            //实例化返回的值
            int i;
            // _sourceCount fixes both the capacity and how many bars are read. sources must hold
            // at least that many items, otherwise the list indexer throws
            // ArgumentOutOfRangeException.
            List<StockItem> result = new List<StockItem>(_sourceCount);

            if (Parser.KLineType == E_K_LINE_TYPE.MINUTE)
            {
                // For these two keywords on minute bars, each item carries the cumulative volume
                // up to that bar: volumes 100, 50 and 25 give 100, 150 and 175.
                if (Keyword == EnumExtraDataKeyword.THREE_DAY || Keyword == EnumExtraDataKeyword.ONE_MONTH)
                {
                    double sum = 0;
                    for (i = 0; i < _sourceCount; ++i)
                    {
                        sum += sources[i].Volumn;
                        StockItem item = sources[i].Clone(sum);
                        result.Add(item);
                    }
                }
                else
                {
                    // Other minute keywords take the keyword's property value, exactly as
                    // non-minute K-lines do.
                    for (i = 0; i < _sourceCount; ++i)
                    {
                        double keywordValue = sources[i].GetPropertyValue(Keyword);
                        StockItem sourceStockItem = sources[i].Clone(keywordValue);
                        result.Add(sourceStockItem);
                    }
                }
            }
            else
            {
                // Non-minute K-line types always clone each bar with the keyword's property value.
                for (i = 0; i < _sourceCount; ++i)
                {
                    double keywordValue = sources[i].GetPropertyValue(Keyword);
                    StockItem sourceStockItem = sources[i].Clone(keywordValue);
                    result.Add(sourceStockItem);
                }
            }
            return result;
        }
        #endregion
        #endregion
    }


}
