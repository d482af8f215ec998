/*
 * Builds a per-bar series of one extra-data keyword, reading the parser's index chart data instead
 * of the bars passed in. The constructor copies Keyword and IsKLineKeyword from a left
 * ObjExtraDataKeyword operand. HandleData loads the index bars for the parser's K-line type in HQ
 * restoration, brings their count in line with the sources, and clones each bar with the keyword's
 * value. GetIndexValue then reads one element of Results, chosen by TargetIndex.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LANBENOR.Model;
using LANBENOR.Utility;

namespace LANBENOR.FormulaEngine
{
    public class ExpIndexKLineKeyword : BaseExpUnaryBusiness, IExpArray
    {
        #region Constructor
        public ExpIndexKLineKeyword(IExpBase left, FormulaParser parser)
            : base(left, parser)
        {
            // Keyword and IsKLineKeyword are set only when the operand is an ObjExtraDataKeyword;
            // any other operand leaves them unchanged.
            if (Left is ObjExtraDataKeyword)
            {
                ObjExtraDataKeyword objExtraDataKeyword = Left as ObjExtraDataKeyword;
                this.Keyword = objExtraDataKeyword.Keyword;
                this.IsKLineKeyword = objExtraDataKeyword.IsKLineKeyword;
            }
        }
        #endregion

        #region Properites and Fields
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
        /// <remarks>2013/6/27</remarks>
        public override string ExpUniqueKey
        {
            get
            {
                // The key is the left operand's key, so instances built over operands with the
                // same key share one key.
                return GetContent();
            }
        }

        /// <summary>
        /// Получает имя выражения
        /// </summary>
        /// <remarks>2013/11/5</remarks>
        public override string ExpName
        {
            get
            {
                return "INDEXKLINEKEYWORD";
            }
        }

        /// <summary>
        /// Defaults to 0, the first element of Results.
        /// </summary>
        private int _targetIndex = 0;
        /// <summary>
        /// Получает или задает индекс цели
        /// </summary>
        /// <remarks>2013/11/6</remarks>
        public int TargetIndex
        {
            get { return _targetIndex; }
            set { _targetIndex = value; }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Gets the content.
        /// </summary>
        /// <returns></returns>
        /// <remarks>2016/08/13</remarks>
        public override string GetContent()
        {
            return Left.ExpUniqueKey;
        }

        /// <summary>
        /// Gets the index value.
        /// </summary>
        /// <returns></returns>
        /// <remarks>2014/6/30</remarks>
        public double GetIndexValue()
        {
            // No results yet, or an index outside 0..Count-1, yields 0 rather than throwing: with
            // 5 results, TargetIndex 5 or -1 both give 0.
            if (Results == null || TargetIndex > Results.Count - 1 || TargetIndex< 0)
            {
                return 0;
            }
            return Results[TargetIndex].Value;
        }

        /// <summary>
        /// Handles the data.
        /// </summary>
        /// <param name="sources">The sources.</param>
        /// <remarks>2013/11/5</remarks>
        public override List<StockItem> HandleData(List<StockItem> sources)
        {
            // The values come from the parser's IndexDataCache, not from sources; sources only
            // decides how many bars and which last date are wanted.
            List<StockItem> cacheDatas = Parser.IndexDataCache?.GetChartDataLoader(Parser.KLineType, E_RESTORATION_TYPE.HQ).Data;
            // A missing cache or missing data gives an empty list, not null.
            if (cacheDatas.IsNull())
            {
                return new List<StockItem>();
            }

            #region K线元素之间不一定是一一对应的,但是交易日相对K线能保证每个K线上的K线数据已经存在
            // With too few index bars, LoadData is asked for the shortfall, and its return
            // replaces cacheDatas. For example, 90 cached bars against 100 sources requests 10
            // more.
            if (cacheDatas.Count < sources.Count)
            {
                cacheDatas = Parser.IndexDataCache?.GetChartDataLoader(Parser.KLineType, E_RESTORATION_TYPE.HQ).LoadData(sources.Count - cacheDatas.Count);
            }
            else if (cacheDatas.Count > sources.Count)
            {
                // With too many index bars, those dated after the last source bar's calendar day
                // are dropped. Only the date part is compared, so every bar on that last day is
                // kept.
                var maxTime = sources.GetLast();
                if (maxTime != null)
                {
                    cacheDatas = cacheDatas.Where(c => c.Date.Date <= maxTime.Date.Date).ToList();
                }
            }
            #endregion
            // The output length follows the aligned index series, which can still differ from
            // sources.Count.
            int count = cacheDatas.Count;
            int i = 0;
            List<StockItem> result = new List<StockItem>(count);
            #region 挂牌一周挂牌一月
            // For minute bars with keyword INDEXV the value is the running volume total, not the
            // keyword itself. With volumes 10, 20 and 5 the series is 10, 30, 35.
            if (Parser.KLineType == E_K_LINE_TYPE.MINUTE && this.Keyword == EnumExtraDataKeyword.INDEXV)
            {
                double sum = 0;
                for (i = 0; i < count; ++i)
                {
                    sum += cacheDatas[i].Volumn;
                    StockItem item = cacheDatas[i].Clone(sum);
                    result.Add(item);
                }
            }
            #endregion
            else
            {
                for (i = 0; i < count; ++i)
                {
                    // Every other case clones each index bar with the keyword's property value as
                    // its value.
                    double value = cacheDatas[i].GetPropertyValue(Keyword);
                    StockItem item = cacheDatas[i].Clone(value);
                    result.Add(item);
                }
            }
            return result;
        }
        #endregion
    }
}
