/*
 * Computes a rolling linear-regression value for each bar. Over a window of the last N values of
 * the left series, a straight line is fitted against bar index and evaluated at the current bar.
 * The window length comes from the right operand: a non-numeric right operand gives null, and N of
 * 0 or less switches to an expanding window from the first bar. Output items are cloned from the
 * source bars.
 */
using MathNet.Numerics;
using LANBENOR.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using LANBENOR.Model;

namespace LANBENOR.FormulaEngine
{
    /// <summary>
    /// FORCAST 线性回归预测
    /// 函数说明：
    /// 线性回归预测：返回当根K线对应线性回归的预测值。
    /// 返回值：
    /// 返回与原始数据相同长度数组
    /// </summary>
    public class ExpFORCAST : BaseExpBinaryStatistics
    {
        public ExpFORCAST(IExpBase left, IExpBase right, FormulaParser parser)
            : base(left, right, parser)
        { }

        public override string ExpName
        {
            get
            {
                return "FORCAST";
            }
        }

        public override List<StockItem> HandleData(List<StockItem> sources)
        {
            ICalcValue calcRight = Right as ICalcValue;
            if (calcRight != null)
            {
                // Left.Results supplies the values to fit and sources supplies the items to clone,
                // so the two are indexed together and must line up bar for bar.
                return GenerateLinearRegressionStraightLine(Left.Results, (int)calcRight.CalcValue, sources);
            }
            return null;
        }

        private List<StockItem> GenerateLinearRegressionStraightLine(List<StockItem> resLine, int postDay,
            List<StockItem> sourceList)
        {
            if (resLine.IsNull())
                return null;

            int cnt = resLine.Count;

            int i, j;

            List<StockItem> res = new List<StockItem>();

            List<double> xList = new List<double>();
            List<double> yList = new List<double>();

            //为负数的时候全部取
            if (postDay > 0)
            {
                // With fewer bars than the window, no line is fitted and every source bar is
                // copied through via Clone(true).
                if (cnt < postDay)
                {
                    sourceList.ForEach(t =>
                    {
                        res.Add(t.Clone(true));
                    });
                }
                else
                {
                    double ySingleRes = 0;

                    // The first window covers bars 0 to N-1. The first N-1 bars are only copied
                    // because the window is not yet full.
                    for (i = 0; i < postDay; i++)
                    {
                        xList.Add(resLine[i].Value);
                        yList.Add(i);
                        if (i < postDay - 1)
                        {
                            StockItem t = sourceList[i].Clone(true);
                            res.Add(t);
                        }
                    }

                    // Fit.Line takes the bar indices in yList as the independent variable and the
                    // values in xList as the dependent one, and returns the intercept followed by
                    // the slope.
                    Tuple<double, double> tSingle = Fit.Line(yList.ToArray(), xList.ToArray());

                    // The line is evaluated at the last index of the window. For example, N = 3
                    // fits bars 0 to 2 and gives intercept + slope * 2 for bar 2.
                    ySingleRes = tSingle.Item1 + tSingle.Item2 * (postDay - 1);

                    StockItem tModify = sourceList[postDay - 1].Clone(ySingleRes);

                    res.Add(tModify);

                    // Each step drops the oldest point and adds bar i + N, so for N = 3, bar 3 is
                    // fitted on bars 1 to 3 and evaluated at index 3. The guard stops once i + N
                    // passes the last bar, leaving one output item per input bar.
                    for (i = 0; i < cnt - 1; i++)
                    {
                        if (i + postDay < cnt)
                        {
                            xList.RemoveAt(0);
                            yList.RemoveAt(0);
                            xList.Add(resLine[i + postDay].Value);
                            yList.Add(i + postDay);
                            Tuple<double, double> tSingleDim = Fit.Line(yList.ToArray(), xList.ToArray());
                            double yResultDim = tSingleDim.Item1 + tSingleDim.Item2 * (i + postDay);
                            StockItem tModifyDim = sourceList[i + postDay].Clone(yResultDim);
                            res.Add(tModifyDim);
                        }
                    }
                }
            }
            else
            {
                // A zero or negative period uses an expanding window from bar 0, refitting each
                // bar. Bar 0 alone gives no line, so it is copied through via Clone(true).
                postDay = 0;

                for(j = 0; j< cnt; j++)
                {
                    xList.Add(resLine[j].Value);
                    yList.Add(j);
                    if (j == 0)
                    {
                        res.Add(sourceList[j].Clone(true));
                        continue;
                    }
                    Tuple<double, double> tSingle = Fit.Line(yList.ToArray(), xList.ToArray());
                    double yResultDim = tSingle.Item1 + tSingle.Item2 * j;
                    StockItem tModify = sourceList[j].Clone(yResultDim);
                    res.Add(tModify);
                }
            }
            return res;
        }
    }
}
