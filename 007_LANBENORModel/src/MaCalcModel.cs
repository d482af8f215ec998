/*
 * Computes a moving average over a stream of K-line values for one security, line type and period.
 * A queue keeps the last MaPeriod raw values alongside a running sum, so each insert takes
 * constant work instead of re-adding the whole window. InsertItem appends a new point with its
 * average and its change from the previous point. UpdateLastItem revises the newest point in place
 * when its raw value changes. InsertEmptyItem seeds the window.
 */
using LANBENOR.Core;
using System.Collections.Generic;

namespace LANBENOR.Model
{
    /// <summary>
    /// 均价线计算模型
    /// </summary>
    public class MaCalcModel
    {
        /// <summary>
        /// 创建均价线计算模型
        /// </summary>
        /// <param name="secCode"></param>
        /// <param name="lineType"></param>
        /// <param name="maPeriod"></param>
        public MaCalcModel(string secCode, E_K_LINE_TYPE lineType, int maPeriod)
        {
            this.SecCode = secCode;
            this.LineType = lineType;
            this.MaPeriod = maPeriod;
            this.Results = new List<StockItem>();
            // The capacity is only an initial size; InsertItem enforces the window length by
            // comparing against MaPeriod.
            this._valueQueue = new Queue<double>(maPeriod);
        }

        private string _secCode;
        /// <summary>
        /// 股票代码
        /// </summary>
        public string SecCode
        {
            get { return _secCode; }
            private set { _secCode = value; }
        }
        private E_K_LINE_TYPE _lineType;
        /// <summary>
        /// K线类型
        /// </summary>
        public E_K_LINE_TYPE LineType
        {
            get { return _lineType; }
            private set { _lineType = value; }
        }

        private int _maPeriod;
        /// <summary>
        /// 均线周期
        /// </summary>
        public int MaPeriod
        {
            get { return _maPeriod; }
            set { _maPeriod = value; }
        }

        /// <summary>
        /// Item数量
        /// </summary>
        public int Count
        {
            get { return this.Results.Count; }
        }

        private List<StockItem> _results;

        public List<StockItem> Results
        {
            get { return _results; }
            set { _results = value; }
        }

        private Queue<double> _valueQueue;

        /// <summary>
        /// Running sum of the queued raw values.
        /// </summary>
        private double _valueSum = 0.0;

        /// <summary>
        /// Last item stored by InsertItem; _curMaxValue holds its latest raw value, which
        /// UpdateLastItem swaps out of the sum.
        /// </summary>
        private StockItem _curMaxItem;

        private double _curMaxValue;

        /// <summary>
        /// 插入空item
        /// </summary>
        /// <param name="emptyItem"></param>
        /// <param name="value"></param>
        public void InsertEmptyItem(StockItem emptyItem, double value)
        {
            this.Results.Add(emptyItem);
            this._valueQueue.Enqueue(value);
            this._valueSum += value;
        }

        /// <summary>
        /// 插入新Item
        /// </summary>
        /// <param name="item"></param>
        /// <param name="value"></param>
        public void InsertItem(StockItem item, double value)
        {
            // Once the window is full, the oldest value leaves the sum before the new one enters.
            if (this._valueQueue.Count == this.MaPeriod)
            {
                this._valueSum -= _valueQueue.Dequeue();
            }
            this._valueQueue.Enqueue(value);
            this._valueSum += value;
            // The sum is always divided by MaPeriod, even while fewer values are queued: with
            // period 5, a first value of 10 gives 2.
            item.Value = this._valueSum / this.MaPeriod;

            if (_curMaxItem == null)
            {
                item.ValueChange = 0.0;
            }
            else
            {
                item.ValueChange = item.Value - _curMaxItem.Value;
            }
            this.Results.Add(item);
            this._curMaxItem = item;
            this._curMaxValue = value;

        }

        /// <summary>
        /// 更新最后一个item
        /// </summary>
        /// <param name="lastItem"></param>
        public void UpdateLastItem(StockItem lastItem)
        {
            // On entry lastItem.Value holds the raw value, and it is replaced by the average. With
            // period 3 and values 1, 2, 3 the sum is 6; updating the raw 3 to 6 gives a sum of 9,
            // an average of 3 and a queue of 1, 2, 6.
            double rawValue = lastItem.Value;
            this._valueSum -= this._curMaxValue;
            this._valueSum += rawValue;
            lastItem.Value = this._valueSum/MaPeriod;
            this._curMaxValue = rawValue;
            double[] queuedValues = this._valueQueue.ToArray();
            if (queuedValues.Length > 0)
            {
                queuedValues[queuedValues.Length - 1] = rawValue;
                // Queue has no indexer, so the newest entry is replaced by rebuilding the queue
                // from an array with its last slot overwritten.
                this._valueQueue = new Queue<double>(queuedValues);
            }

            if (_curMaxItem == null)
            {
                lastItem.ValueChange = 0.0;
            }
            else if (this.Count - 2 >= 0)
            {
                // Computes the change of the updated last value against the item before it.
                lastItem.ValueChange = lastItem.Value - this.Results[Count - 2].Value;
            }

            // Copies the result onto the stored last entry, which may be a different object from
            // lastItem.
            if (this.Count - 1 >= 0)
            {
                this.Results[Count - 1].Value = lastItem.Value;
                this.Results[Count - 1].ValueChange = lastItem.ValueChange;
            }

        }
    }
}
