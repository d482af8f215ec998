/*
 * Base for two-operand drawing expressions that turn their computed StockItem series into a chart
 * line. Construction marks the expression as FDraw and sets ForceOutput. Subclasses compute the
 * series in HandleData. GenerateChartLine then wraps Results, which is the TResults list, with the
 * draw type and the subclass hooks for brush, extra data and parameters, called in that order.
 */
using LANBENOR.Model;
using System.Collections.Generic;
using System.Windows.Media;
using Core = LANBENOR.Core;

namespace LANBENOR.FormulaEngine
{
    public abstract class BaseExpFDrawBinary : BaseExpBinaryBase<List<StockItem>>
        , IExpHandleData<List<StockItem>>
        , IExpFDraw
        , IExpGenerateLines
    {
        /// <summary>
        /// Instance name
        /// </summary>
        public override string ExpName
        {
            // The name is the name of the FDrawType member.
            get { return FDrawType.ToString(); }
        }

        private bool _needCheckData;

        public override List<StockItem> Results
        {
            get
            {
                return TResults;
            }
        }

        public bool NeedCheckData
        {
            get { return _needCheckData; }
            set { _needCheckData = value; }
        }

        public abstract EnumFDrawType FDrawType
        {
            get;
        }

        public BaseExpFDrawBinary(IExpBase left, IExpBase right, FormulaParser parser)
            : base(left, right, parser)
        {
            ExpType = Model.EnumExpType.FDraw;
            ForceOutput = true;
        }

        /// <summary>
        /// Returns true by default; NeedCheckData is stored but not read in this class.
        /// </summary>
        public virtual bool CheckDataValid()
        {
            return true;
        }

        #region GenerageChartLine
        public virtual ChartLine GenerateChartLine()
        {
            ChartLine chart = new ChartLine
            {
                StockItems = Results
            };

            chart.LineType = FDrawType;
            chart.FDrawBrush = GenerateBrush();
            chart.FDrawExtraData = GenerateExtraData();
            chart.FDrawParameters = GenerateParameter();

            return chart;
        }

        public abstract List<StockItem> HandleData(List<StockItem> sources);

        public abstract Dictionary<EnumFDrawParameter, object> GenerateParameter();

        public abstract Brush GenerateBrush();

        public virtual Dictionary<string, List<StockItem>> GenerateExtraData()
        {
            return null;
        }
        #endregion

        /// <summary>
        /// The sources argument is not used; the list always holds the single line from
        /// GenerateChartLine.
        /// </summary>
        public List<ChartLine> GenerateLines(List<StockItem> sources)
        {
            return new List<ChartLine>() { GenerateChartLine() };
        }
    }
}
