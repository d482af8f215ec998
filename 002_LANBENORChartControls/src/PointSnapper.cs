/*
 * Maps coordinates onto a grid. SnapValue truncates toward zero and adds 0.5 (3.7 → 3.5, -2.3 →
 * -1.5). RoundValue rounds ties to even (2.5 → 2, 3.5 → 4). The Point methods apply one of these
 * to X and Y of the struct copy they receive.
 */
using System;
using System.Windows;

namespace LANBENOR.ChartControls
{
    public sealed class PointSnapper
    {
        public static double SnapValue(double p)
        {
            return (int)p + 0.5;
        }
        public static double RoundValue(double p)
        {
            return Math.Round(p);
        }

        public static Point SnapPoint(Point pt)
        {
            pt.X = SnapValue(pt.X);
            pt.Y = SnapValue(pt.Y);
            return pt;
        }

        public static Point RoundPoint(Point pt)
        {
            pt.X = RoundValue(pt.X);
            pt.Y = RoundValue(pt.Y);
            return pt;
        }
    }
}
