/*
 * Serves as a base for chart collections drawn from formula output. It keeps the formula's keyed
 * StockItem lists and drawing parameters, font settings for drawn text, and a verticalLines array
 * kept alongside ptsArray. The constructor stores the settings and multi-day type first, then
 * routes the data through the virtual UpdateFormulaData. Resizing and master copying keep
 * verticalLines sized with the points.
 */
using System;
using System.Collections.Generic;
using LANBENOR.ChartControls.Drawing;
using LANBENOR.Model;
using LANBENOR.Utility;
using System.Windows;
using System.Windows.Media;

namespace LANBENOR.ChartControls
{
    public class BaseFormulaDrawCollection : ChartItemCollection
    {
        /// <summary>
        /// Stores the caller's dictionary by reference, so later changes the caller makes to it
        /// show up here.
        /// </summary>
        protected Dictionary<string, List<StockItem>> _drawExtraData;

        protected Dictionary<EnumFDrawParameter, object> _drawParameters;

        protected VerticalLine[] verticalLines;

        protected FlowDirection FlowDirection;
        protected FontFamily FontFamily = FontConst.DefaultDigitalFontFamily;
        protected FontStyle FontStyle = FontStyles.Normal;
        protected FontWeight FontWeight = FontWeights.Normal;
        protected FontStretch FontStretch = FontStretches.Normal;
        protected int FontSize = 13;
        protected Brush FontBrush = ResourceHelper.GetResource<Brush>(de.ze(-1454833180));
        protected string TextFormat = de.ze(-1454833251);

        /// <summary>
        ///     构造一个新的K线点集
        /// </summary>
        /// <param name="id">集合类型</param>
        /// <param name="items">数据集</param>
        /// <param name="pen">指定的画笔</param>
        /// <param name="fill">填充颜色(半透明才会有效果)</param>
        public BaseFormulaDrawCollection(CollectionId id, IEnumerable<StockItem> items, IPen pen, Brush fill, Dictionary<string, List<StockItem>> drawExtraData, Dictionary<EnumFDrawParameter, object> drawParameters, SymmetricSettingBase settings, E_MULTI_DAY_TIME multiType, bool isItemDynamic = true, string priceFormat = "F2")
            : base(id, items, pen, fill, false, isItemDynamic)
        {
            // TradingCount is read only for trend-line collections, so settings may be null for
            // other kinds. Those keep their existing FixedVisibleCount.
            FixedVisibleCount = id.KLineType == (int)KLineType.TrendLine ? settings.TradingCount : FixedVisibleCount;
            MultiDayTime = multiType;
            this.Settings = settings;

            // Replaces the initializer's default with the caller's format, which is "F2" when none
            // is given.
            this.TextFormat = priceFormat;

            // This call is virtual, so a derived override runs before the derived constructor's
            // body does.
            this.UpdateFormulaData(drawExtraData, drawParameters);
        }

        private SymmetricSettingBase settings;
        public SymmetricSettingBase Settings
        {
            get{ return this.settings; }
            set
            {
                this.settings = value;
            }
        }

        private E_MULTI_DAY_TIME multiType;
        public E_MULTI_DAY_TIME MultiDayTime
        {
            get { return this.multiType; }
            set{ this.multiType = value; }
        }

        /// <summary>
        /// 更新指标数据
        /// </summary>
        public virtual void UpdateFormulaData(Dictionary<string, List<StockItem>> drawExtraData, Dictionary<EnumFDrawParameter, object> drawParameters)
        {
            this._drawExtraData = drawExtraData;
            this._drawParameters = drawParameters;
        }
        /// <summary>
        ///     重新分配集合长度
        /// </summary>
        /// <param name="length">分配长度</param>
        protected override void RearrayPointCollection(int length)
        {
            // Both arrays are reallocated together so that each point index also indexes its
            // vertical line.
            this.ptsArray = new Point[length];
            this.verticalLines=new VerticalLine[length];
        }

        protected override void CopyFromMaster()
        {
            base.CopyFromMaster();

            // A master of the same type supplies its vertical lines, copied element by element
            // into a new array of the master's length. Any other master gives an array with one
            // empty slot per visible item.
            if(this.masterCollection is BaseFormulaDrawCollection)
            {
                var collection = this.masterCollection as BaseFormulaDrawCollection;
                this.verticalLines = new VerticalLine[collection.verticalLines.Length];
                Array.Copy(collection.verticalLines, this.verticalLines, this.verticalLines.Length);
            }
            else
            {
                this.verticalLines=new VerticalLine[this.masterCollection.VisiableItemCount];
            }
        }

        /// <summary>
        ///     获取指定类型的虚线笔刷
        /// </summary>
        /// <param name="type">axis_type</param>
        /// <returns></returns>
        protected IPen GetDashPen(IPen pen, int type)
        {
            // The passed pen itself is changed and returned, so any other user of that pen sees
            // the new dashes. Types 1 to 4 give long dashes, short dots, dash-dot and
            // dash-dot-dot; any other type leaves Dashes as it was.
            switch (type)
            {
                case 1:
                    {
                        pen.Dashes = new DoubleCollection() { 10, 10 };
                        break;
                    }
                case 2:
                    {
                        pen.Dashes = new DoubleCollection() { 2, 2 };
                        break;
                    }
                case 3:
                    {
                        pen.Dashes = new DoubleCollection() { 10, 5, 2, 5 };
                        break;
                    }
                case 4:
                    {
                        pen.Dashes = new DoubleCollection() { 10, 2, 2, 2, 2, 2 };
                        break;
                    }
            }
            return pen;
        }
    }
}
