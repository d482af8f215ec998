/*
 * Turns three numeric arguments into an opaque solid-colour brush stored in HardCodeBrush;
 * HandleData builds the brush as a side effect and passes the sources through unchanged.
 */
using System.Collections.Generic;
using System.Windows.Media;
using LANBENOR.Model;

namespace LANBENOR.FormulaEngine
{
    public class ExpFDrawRGB : BaseExpTernary, IExpBrush
    {
        #region Constructor
        public ExpFDrawRGB(IExpBase left, IExpBase center, IExpBase right, FormulaParser parser)
            : base(left, center, right, parser)
        {
            ExpType = EnumExpType.Color;
        }
        #endregion

        public override string ExpName
        {
            get
            {
                return "ExpFDrawRGB";
            }
        }

        public override List<StockItem> HandleData(List<StockItem> sources)
        {
            GenerateBrush();

            return sources;
        }

        public void GenerateBrush()
        {
            // All three arguments must be Float expressions. Otherwise no brush is built and
            // HardCodeBrush keeps its earlier value.
            if (this.Left == null || this.Left.ExpType != EnumExpType.Float
                || this.Center == null || this.Center.ExpType != EnumExpType.Float
                || this.Right == null || this.Right.ExpType != EnumExpType.Float)
            {
                return;
            }

            // A Float argument that is not an ICalcValue leaves its channel at 0. Each CalcValue
            // is cast to byte, which drops any fraction, so 200.7 gives a channel of 200. Alpha is
            // always 255.
            byte r = 0, g = 0, b = 0;

            ICalcValue leftCalc = this.Left as ICalcValue;

            if (leftCalc != null)
            {
                r = (byte)leftCalc.CalcValue;
            }

            ICalcValue centerCalc = this.Center as ICalcValue;

            if (centerCalc != null)
            {
                g = (byte)centerCalc.CalcValue;
            }

            ICalcValue rightCalc = this.Right as ICalcValue;

            if (rightCalc != null)
            {
                b = (byte)rightCalc.CalcValue;
            }

            this.HardCodeBrush = new SolidColorBrush(Color.FromArgb(255, r, g, b));
        }
    }
}
