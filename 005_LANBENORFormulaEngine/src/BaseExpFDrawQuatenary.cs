/*
 * Base for four-operand drawing expressions that turn their computed StockItem series into a chart
 * line. The constructor forwards the four operands, marks the expression as FDraw and sets
 * ForceOutput. GenerateChartLine takes Results, which returns TResults, sets the draw type, and
 * fills brush, extra data and parameters from the subclass hooks in that order.
 */
using LANBENOR.Model;
using System.Collections.Generic;
using Core = LANBENOR.Core;
using System.Windows.Media;

namespace LANBENOR.FormulaEngine
{
    public abstract class BaseExpFDrawQuatenary : BaseExpQuatenary
        ,IExpQuatenary
        , IExpGenerateLines
        , IExpFDraw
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

        public BaseExpFDrawQuatenary(IExpBase firstExp, IExpBase secondExp,
            IExpBase thridExp, IExpBase fourthExp, 
            FormulaParser parser)
            : base(firstExp, secondExp, thridExp, fourthExp, parser)
        {
            ExpType = Model.EnumExpType.FDraw;
            ForceOutput = true;
        }

        /// <summary>
        /// Defaults to true; the NeedCheckData flag is stored but not read in this class.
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

        public abstract Dictionary<EnumFDrawParameter, object> GenerateParameter();

        public abstract Brush GenerateBrush();

        /// <summary>
        /// Returns no extra data unless overridden, leaving FDrawExtraData null on the chart line.
        /// </summary>
        public virtual Dictionary<string, List<StockItem>> GenerateExtraData()
        {
            return null;
        }
        #endregion

        /// <summary>
        /// Ignores sources and always returns a one-element list.
        /// </summary>
        public List<ChartLine> GenerateLines(List<StockItem> sources)
        {
            return new List<ChartLine>() { GenerateChartLine() };
        }
    }
}
