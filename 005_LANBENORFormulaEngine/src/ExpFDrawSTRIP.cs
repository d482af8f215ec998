/*
 * Builds a two-colour linear gradient from two RGB colour expressions and a numeric direction, and
 * stores it in the Brush property; HandleData triggers this and passes the sources through
 * unchanged.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using LANBENOR.Model;

namespace LANBENOR.FormulaEngine
{
    public class ExpFDrawSTRIP : BaseExpTernary, IExpBrush
    {
        #region Constructor
        public ExpFDrawSTRIP(IExpBase left, IExpBase center, IExpBase right, FormulaParser parser)
            : base(left, center, right, parser)
        {
            ExpType = EnumExpType.Color;
        }
        #endregion

        public override string ExpName
        {
            get
            {
                return "ExpFDrawSTRIP";
            }
        }

        public Brush Brush { get; private set; }

        public override List<StockItem> HandleData(List<StockItem> sources)
        {
            GenerateBrush();

            return sources;
        }

        public void GenerateBrush()
        {
            // The first two arguments must be RGB colour nodes and the third a constant, or else
            // Brush keeps its earlier value. Their HardCodeBrush values are read below, so those
            // nodes must have generated their brushes first.
            if (this.Left == null || !(this.Left is ExpFDrawRGB) || this.Center == null || !(this.Center is ExpFDrawRGB)
                || this.Right == null || !(this.Right is ICalcValue))
            {
                return;
            }

            Brush left = (this.Left as ExpFDrawRGB).HardCodeBrush;
            Brush center = (this.Center as ExpFDrawRGB).HardCodeBrush;
            int direction = (int)(this.Right as ICalcValue).CalcValue;

            // The direction is truncated to an int and then clamped to 1 to 4. So 2.6 becomes 2, 0
            // becomes 1 and 7 becomes 4.
            if (direction < 1)
            {
                direction = 1;
            }
            else if (direction > 4)
            {
                direction = 4;
            }

            LinearGradientBrush linearGradientBrush = new LinearGradientBrush();
            // Each brush is turned into a Color through its string form; the first colour sits at
            // offset 0 and the second at offset 1.
            linearGradientBrush.GradientStops.Add(new GradientStop((Color)ColorConverter.ConvertFromString(left.ToString()), 0.0));
            linearGradientBrush.GradientStops.Add(new GradientStop((Color)ColorConverter.ConvertFromString(center.ToString()), 1.0));

            // Direction 1 runs top to bottom, 2 bottom to top, 3 left to right and 4 right to
            // left, in the brush's relative 0-to-1 coordinates.
            switch (direction)
            {
                case 1:
                    linearGradientBrush.StartPoint = new Point(0.5, 0.0);
                    linearGradientBrush.EndPoint = new Point(0.5, 1.0);
                    break;
                case 2:
                    linearGradientBrush.StartPoint = new Point(0.5, 1.0);
                    linearGradientBrush.EndPoint = new Point(0.5, 0.0);
                    break;
                case 3:
                    linearGradientBrush.StartPoint = new Point(0.0, 0.5);
                    linearGradientBrush.EndPoint = new Point(1.0, 0.5);
                    break;
                case 4:
                    linearGradientBrush.StartPoint = new Point(1.0, 0.5);
                    linearGradientBrush.EndPoint = new Point(0.0, 0.5);
                    break;
            }

            this.Brush = linearGradientBrush;
        }
    }
}
