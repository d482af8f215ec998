/*
 * Computes a rolling kurtosis of the left operand's values over a window given by the right
 * operand, using MathNet's Statistics.Kurtosis. HandleData requires the right operand to be an
 * ICalcValue. CalculateKURT builds each item by cloning the source bar at the same index, so
 * sources and Left.Results must line up index for index.
 */
using System.Collections.Generic;
using LANBENOR.Model;
using LANBENOR.Utility;
using MathNet.Numerics.Statistics;

namespace LANBENOR.FormulaEngine
{
    /// <summary>
    /// Реализация KURT
    /// </summary>
    /// <remarks>2014/06/26</remarks>
    public class ExpKURT : BaseExpBinaryStatistics
    {
        public ExpKURT(IExpBase left, IExpBase right, FormulaParser parser): base(left, right, parser) { }
        /// <summary>
        /// Получает имя выражения
        /// </summary>
        /// <remarks>2014/06/26</remarks>
        public override string ExpName {get { return "KURT"; }}
        #region HandleData
        /// <summary>
        /// Handles the data.
        /// </summary>
        /// <param name="sources">The sources.</param>
        /// <returns></returns>
        /// <remarks>2014/06/26</remarks>
        public override List<StockItem> HandleData(List<StockItem> sources)
        {
            // A right operand that is not ICalcValue gives null, and a fractional window is
            // truncated by the int cast, so 5.9 becomes 5.
            ICalcValue value = Right as ICalcValue;
            if (value != null)
            {
                return CalculateKURT(Left.Results, (int)value.CalcValue, sources);
            }
            return null;
        }
        #endregion

        #region CalculateKURT
        /// <summary>
        /// Вычисляет Кургет
        /// </summary>
        /// <param name="ss">The ss.</param>
        /// <param name="tCount">The t count.</param>
        /// <param name="sources">The sources.</param>
        /// <returns></returns>
        private List<StockItem> CalculateKURT(List<StockItem> ss, int tCount, List<StockItem> sources)
        {
            // Without left results there is nothing to measure, so the result is null.
            if (ss.IsNull())
            {
                return null;
            }
            int count = ss.Count;
            List<StockItem> result = new List<StockItem>();
            List<double> temp = new List<double>();
            if (tCount > 0)
            {
                // In this branch the result has sources.Count items, not count, because it walks
                // sources.
                if (count < tCount)//要计算天数,大于数据数,就是全部数据全部都为0
                {
                    sources.ForEach(t => result.Add(t.Clone(0)));
                }
                else
                {
                    // Fills the first window. The first tCount-1 bars are cloned with Clone(true)
                    // and get no kurtosis.
                    for (int i = 0; i < tCount; i++)
                    {
                        temp.Add(ss[i].Value);
                        if (i < tCount - 1)
                        {
                            result.Add(sources[i].Clone(true));
                        }
                    }
                    // The first kurtosis lands on bar tCount-1, the first bar with a full window.
                    var value = Statistics.Kurtosis(temp);
                    var item = sources[tCount - 1].Clone(value);
                    result.Add(item);

                    // Slides the window one bar at a time, dropping the oldest value and adding
                    // ss[i+tCount]. With count 10 and tCount 4, this adds bars 4 to 9, six items,
                    // for 10 in all.
                    for (int i = 0; i < count - 1; i++)
                    {
                        if (i + tCount < count)
                        {
                            temp.RemoveAt(0);
                            temp.Add(ss[i + tCount].Value);
                            var tItemValue = Statistics.Kurtosis(temp);
                            var tItem = sources[i + tCount].Clone(tItemValue);
                            result.Add(tItem);
                        }
                    }
                }
            }
            else    // 如果天数小于0，则计算最近所有数据，
            {
                // A window of 0 also takes this path. It is an expanding window: bar i gets the
                // kurtosis of values 0 through i.
                tCount = 0;
                for (int i = 0; i < count; i++)
                {
                    temp.Add(ss[i].Value);
                    var tItemValue = Statistics.Kurtosis(temp);
                    var tItem = sources[i].Clone(tItemValue);
                    result.Add(tItem);
                }
            }
            return result;
        }
        #endregion
    }
}
