/*
 * Draws a price chart series with a bull/bear trend line on top, and computes the per-item values
 * that line needs. BullBearDefaultFormula.Calc builds an exponential average of each bar's (Close
 * + High + Low) / divisor and stores a BullBearExtraDataModel (A, B and a numbered signal text) in
 * each copied item's ExtraData. BullAndBearCollection reads those models when drawing. It joins
 * the midpoint of A and B from item to item, putting a segment in the bull group when A > B and in
 * the bear group when A < B. Its Zoom and Move overrides shift the visible window (iStartPosition)
 * by dates, and the synchronization methods match a master chart's item to this collection's item
 * by calendar date. BuySellEventArgs carries a security code, a trading direction and a time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using LANBENOR.Model;
using LANBENOR.ChartControls.Drawing;
using LANBENOR.Core;
using LANBENOR.Utility;

namespace LANBENOR.ChartControls
{
    /// <summary>
    /// Candle-style stock collection that adds the bull/bear line and includes each item's A and B
    /// values in the visible max/min range.
    /// </summary>
    public class BullAndBearCollection : StockItemCollection
    {
        /// <summary>
        /// Fixes the base style to Candle and builds the two 2-wide pens from brushes made from the
        /// same color strings as the static upColor and downColor.
        /// </summary>
        public BullAndBearCollection(CollectionId id, IEnumerable<StockItem> items,
            IPen penRaise, IPen penFall, Brush fill, bool isItemDynamic = true)
            : base(id, items, penRaise, penFall, fill, isItemDynamic, StockItemStyle.Candle)
        {
            BullPenColor = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#E8042E"));
            BearPenColor = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#3AA614"));

            BullPen = DrawingObjectFactory.CreatePen(BullPenColor, 2);
            BearPen = DrawingObjectFactory.CreatePen(BearPenColor, 2);
        }

        /// <summary>
        /// Shared brushes for the buy and sell tip text drawn by DrawTipText.
        /// </summary>
        public static SolidColorBrush upColor = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#E8042E"));
        public static SolidColorBrush downColor = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#3AA614"));
        /// <summary>
        /// Pen for segments whose model has A greater than B; set once in the constructor.
        /// </summary>
        IPen _BullPen;
        IPen BullPen
        {
            get { return _BullPen; }
            set { _BullPen = value; }
        }
        /// <summary>
        /// Pen for segments whose model has A less than B.
        /// </summary>
        IPen _BearPen;
        IPen BearPen
        {
            get { return _BearPen; }
            set { _BearPen = value; }
        }

        /// <summary>
        /// Brushes the constructor uses to create the bull and bear pens.
        /// </summary>
        private Brush _BullPenColor;
        private Brush _BearPenColor;

        private Brush BullPenColor
        {
            get { return _BullPenColor; }
            set { _BullPenColor = value; }
        }
        private Brush BearPenColor
        {
            get { return _BearPenColor; }
            set { _BearPenColor = value; }
        }

        /// <summary>
        /// Draws the candles (unless the style is America) and then the bull/bear line in one pass
        /// over the visible points. Each point in anqEx maps to Items[pointIndex + iStartPosition].
        /// Segments are collected into two geometry groups, so each group takes a single draw call.
        /// </summary>
        public override void Draw(IDrawingContext dc)
        {
            // With no screen points there is nothing to map to items, so neither the candles nor
            // the line are drawn.
            if (anqEx == null || !anqEx.Any(m => true))
            {
                return;
            }

            if (ItemStyle != StockItemStyle.America)
            {
                // draw source data
                base.Draw(dc);
            }

            // draw line
            double xOffset = ItemXDistance / 2;
            // When half the item spacing plus the item span is under one pixel, the line is drawn
            // by DrawBullOrBearLine, which repeats the same pass.
            if (xOffset + ItemXSpan < 1)
            {
                DrawBullOrBearLine(dc);
                return;
            }
            // Advances to the first valid point. If there is none, pointIndex equals anqEx.Length and
            // the loop never runs.
            int pointIndex = -1;
            do { pointIndex++; }
            while (pointIndex < anqEx.Length && !IsPointValid(anqEx[pointIndex]));

            GeometryGroup bullGeometry = new GeometryGroup();
            GeometryGroup bearGeometry = new GeometryGroup();

            double X = 0.0;
            Point lastLocation = new Point();
            // Previous point of the line; while it still equals the default (0,0), no earlier
            // point exists and the next segment starts at its own end point.
            Point b = new Point();
            Point start = new Point();

            // Vertical reference for mapping values to pixels: the chart-wide range if one is set,
            // otherwise the max/min found by FindMaxAndMinIndex.
            double upValue = 0;//max
            double downValue = 0;//min
            if (ChartMaxMinValue != null)
            {
                upValue = ChartMaxMinValue.MaxValue;
                downValue = ChartMaxMinValue.MinValue;
            }
            else
            {
                upValue = GetMaxValue();
                downValue = GetMinValue();
            }
            //max,min相等时,会发现该窗口中生成图形的值可能会是上一个列表里面特别大的值，导致现象出错.所以添加以下代码
            if (upValue == downValue)
            {
                // Widens a flat range. For example, max = min = 10 gives upValue 11 and downValue
                // 22 - 12.1 = 9.9.
                upValue = upValue * 1.1;
                downValue = 2 * upValue - (upValue * 1.1);
            }
            // Visits every remaining point; invalid points are skipped, and they neither move nor
            // reset the previous point.
            while (pointIndex < anqEx.Length)
            {
                if (IsPointValid(this.anqEx[pointIndex]))
                {
                    double x = this.anqEx[pointIndex].X;

                    X = PointSnapper.SnapValue(x + xOffset);

                    // Stops once the window runs past the last item, so a point list longer than
                    // the data never indexes out of range.
                    if (pointIndex + iStartPosition > Items.Count - 1)
                    {
                        break;
                    }

                    StockItem item = Items[pointIndex + iStartPosition] as StockItem;

                    // Empty or unpermitted items add no segment and leave b unchanged, so the next
                    // drawn segment bridges over them from the last good point.
                    if (item != null && item.IsEmptyItem == false && item.IsUnPermission == false)
                    {
                        GeometryGroup lineGroup = null;
                        if (item != null)
                        {
                            if (item.ExtraData?.Contains(Constants.BullBearExtraDataModelKey) == true)
                            {
                                var model = item.ExtraData.Get(Constants.BullBearExtraDataModelKey) as BullBearExtraDataModel;
                                if (model != null)
                                {
                                    // The line follows the midpoint of A and B.
                                    double value = (model.A + model.B)/2;

                                    lastLocation.X = X;
                                    // Maps the value downward from the top of the collection area.
                                    // For example, upValue 20, value 15, ItemYDistance 4 and Top
                                    // 10 give Y = 4 * 5 + 10 = 30.
                                    lastLocation.Y = PointSnapper.SnapValue(ItemYDistance * (upValue - value) + collectRect.Top);
                                    // The first segment has equal start and end points, so only
                                    // later items produce visible lengths.
                                    if (b != default(Point))
                                    {
                                        start.X = b.X;
                                        start.Y = b.Y;
                                    }
                                    else
                                    {
                                        start.X = lastLocation.X;
                                        start.Y = lastLocation.Y;
                                    }
                                    var lineGeometry = new LineGeometry()
                                    {
                                        StartPoint = start,
                                        EndPoint = lastLocation
                                    };
                                    // The colour group comes from how A compares with B at this
                                    // item. When A equals B, the segment is dropped, but its end
                                    // point still becomes the start of the next one.
                                    if (model.A > model.B)
                                    {
                                        lineGroup = bullGeometry;
                                    }
                                    else if (model.A < model.B)
                                    {
                                        lineGroup = bearGeometry;
                                    }
                                    if (lineGroup != null)
                                    {
                                        lineGeometry.Freeze();
                                        lineGroup.Children.Add(lineGeometry);
                                    }
                                }
                            }
                        }

                        // Runs for every permitted item. When the item has no model, lastLocation
                        // still holds the earlier point, so b does not move.
                        b.X = lastLocation.X;
                        b.Y = lastLocation.Y;
                    }
                }

                pointIndex++;
            }

            // Freezing the WPF geometry groups makes them unmodifiable, which lets them be
            // rendered without change tracking.
            bullGeometry.Freeze();
            bearGeometry.Freeze();

            dc.DrawGeometry(null, BullPen, bullGeometry);
            dc.DrawGeometry(null, BearPen, bearGeometry);


        }

        /// <summary>
        /// 绘制买卖信号预警文本
        /// </summary>
        /// <param name="dc"></param>
        /// <param name="item"></param>
        /// <param name="value"></param>
        private void DrawTipText(IDrawingContext dc, StockItem item, Point value)
        {
            // Places the buy or sell tip text centred on the item, about 6 units above or below
            // the given point, and keeps it within the collection area.
            if (item != null)
            {
                if (item.ExtraData?.Contains(Constants.BullBearExtraDataModelKey) == true)
                {
                    double xOffset = ItemXDistance / 2;

                    ITextFormat texts;
                    string desType = String.Empty;
                    SolidColorBrush brush;
                    // Only the texts "down" and "up" produce a label; any other value returns
                    // without drawing.
                    string signal = item.ExtraData.Get(Constants.BullBearExtraDataModelKey)?.ToString();
                    if (signal == "down")
                    {
                        desType = "卖出";
                        brush = downColor;
                    }
                    else if (signal == "up")
                    {
                        desType = "买进";
                        brush = upColor;
                    }
                    else
                    {
                        return;
                    }

                    texts = DrawingObjectFactory.CreateTextFormat(desType,
                              System.Windows.FlowDirection.LeftToRight,
                              FontConst.DefaultDigitalFontFamily,
                              System.Windows.FontStyles.Normal,
                              System.Windows.FontWeights.Regular,
                              System.Windows.FontStretches.Normal,
                              11, brush);

                    Point location;
                    if (desType == "卖出")
                    {
                        // Sell labels go above the point unless that would come within 15 units of
                        // the top, in which case they go below.
                        if (value.Y - 15 <= 0)
                        {
                            location = new Point(value.X + xOffset - (texts.Width / 2), value.Y + 6);
                        }
                        else
                        {
                            location = new Point(value.X + xOffset - (texts.Width / 2), value.Y - texts.Height - 6);
                        }
                    }
                    else
                    {
                        // Buy labels go below the point unless that would come within 19 units of
                        // the area's bottom, in which case they go above.
                        if (value.Y + 4 + 15 >= collectRect.Bottom)
                        {
                            location = new Point(value.X + xOffset - (texts.Width / 2), value.Y - texts.Height - 6);
                        }
                        else
                        {
                            location = new Point(value.X + xOffset - (texts.Width / 2), value.Y + 6);
                        }
                    }
                    // The final clamp keeps the whole text box inside collectRect vertically.
                    if (location.Y < collectRect.Top)
                    {
                        location.Y = collectRect.Top;
                    }
                    if (location.Y > collectRect.Bottom - texts.Height)
                    {
                        location.Y = collectRect.Bottom - texts.Height;
                    }
                    dc.DrawText(texts, location);
                }
            }
        }

        /// <summary>
        /// Same line-building pass as Draw, used when items are packed tighter than one pixel. The
        /// start and last points begin at infinity, but each one is overwritten before it is used.
        /// </summary>
        private void DrawBullOrBearLine(IDrawingContext dc)
        {
            int pointIndex = -1;
            // Advances to the first valid point, as in Draw.
            do { pointIndex++; }
            while (pointIndex < anqEx.Length && !IsPointValid(anqEx[pointIndex]));

            GeometryGroup bullGeometry = new GeometryGroup();
            GeometryGroup bearGeometry = new GeometryGroup();

            double X = 0.0;
            Point lastLocation = new Point(Double.PositiveInfinity, Double.PositiveInfinity);
            Point b = new Point();
            Point start = new Point(Double.PositiveInfinity, Double.PositiveInfinity);
            double xOffset = ItemXDistance / 2;

            double upValue = 0;//max
            double downValue = 0;//min
            if (ChartMaxMinValue != null)
            {
                upValue = ChartMaxMinValue.MaxValue;
                downValue = ChartMaxMinValue.MinValue;
            }
            else
            {
                upValue = GetMaxValue();
                downValue = GetMinValue();
            }
            //max,min相等时,会发现该窗口中生成图形的值可能会是上一个列表里面特别大的值，导致现象出错.所以添加以下代码
            if (upValue == downValue)
            {
                upValue = upValue * 1.1;
                downValue = 2 * upValue - (upValue * 1.1);
            }
            // Walks the points exactly as Draw does: midpoint of A and B, segment from the
            // previous point, and group chosen by comparing A with B.
            while (pointIndex < anqEx.Length)
            {
                if (IsPointValid(this.anqEx[pointIndex]))
                {
                    double x = this.anqEx[pointIndex].X;

                    X = PointSnapper.SnapValue(x + xOffset);

                    if (pointIndex + iStartPosition > Items.Count - 1)
                    {
                        break;
                    }

                    StockItem item = Items[pointIndex + iStartPosition] as StockItem; ;
                    if (item != null && item.IsEmptyItem == false && item.IsUnPermission == false)
                    {
                        GeometryGroup lineGroup = null;
                        if (item != null)
                        {
                            if (item.ExtraData?.Contains(Constants.BullBearExtraDataModelKey) == true)
                            {
                                var model = item.ExtraData.Get(Constants.BullBearExtraDataModelKey) as BullBearExtraDataModel;
                                if (model != null)
                                {
                                    double value = (model.A + model.B) / 2;

                                    lastLocation.X = X;
                                    lastLocation.Y = PointSnapper.SnapValue(ItemYDistance * (upValue - value) + collectRect.Top);
                                    if (b != default(Point))
                                    {
                                        start.X = b.X;
                                        start.Y = b.Y;
                                    }
                                    else
                                    {
                                        start.X = lastLocation.X;
                                        start.Y = lastLocation.Y;
                                    }
                                    var lineGeometry = new LineGeometry()
                                    {
                                        StartPoint = start,
                                        EndPoint = lastLocation
                                    };
                                    if (model.A > model.B)
                                    {
                                        lineGroup = bullGeometry;
                                    }
                                    else if (model.A < model.B)
                                    {
                                        lineGroup = bearGeometry;
                                    }
                                    if (lineGroup != null)
                                    {
                                        lineGeometry.Freeze();
                                        lineGroup.Children.Add(lineGeometry);
                                    }
                                }
                            }
                        }

                        b.X = lastLocation.X;
                        b.Y = lastLocation.Y;
                    }
                }

                pointIndex++;
            }

            bullGeometry.Freeze();
            bearGeometry.Freeze();

            dc.DrawGeometry(null, BullPen, bullGeometry);
            dc.DrawGeometry(null, BearPen, bearGeometry);
        }

        /// <summary>
        /// Zooms through the base class, keeping the current item's absolute index as the anchor.
        /// For a master collection given lastItem, it then re-anchors the window so it ends near
        /// that item's date.
        /// </summary>
        public override ActionResult Zoom(double times, out QueryData qData, bool autoAdjust, int iOldCurrentIndex = -1, ChartItem lastItem = null)
        {
            // Converts the window-relative cursor to an absolute item index before the base zoom
            // changes the window.
            if (CurrentPosition != -1)
            {
                iOldCurrentIndex = CurrentPosition + iStartPosition;
            }

            ActionResult result = base.Zoom(times, out qData, autoAdjust, iOldCurrentIndex);

            // Only a master re-anchors by date; slaves take their window from the master in Move.
            if (lastItem != null && masterCollection == null)
            {
                for (int i = Items.Count - 1; i >= 0; i--)
                {
                    var item = Items[i];
                    if (item?.Date.Date < lastItem.Date.Date)
                    {
                        // Scanning back from the end, i is the last item dated before lastItem.
                        // For example, i = 99 and originalPointLength = 50 give start 51, so the
                        // 50-item window ends at index 100, the first item on or after that date.
                        int startValue = i - originalPointLength + 2;
                        iStartPosition = startValue <= 0 ? 0 : startValue;
                        break;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Shifts the visible window by a number of items. A master computes and clamps its own
        /// shift, and a slave copies the master's start and point count.
        /// </summary>
        public override ActionResult Move(int steps, out QueryData queryData, ChartItem lastItem = null)
        {
            queryData = null;
            // Without data or laid-out points there is no window to move.
            if (IsEmpty || anqEx == null)
            {
                return ActionResult.NoChange;
            }

            if (masterCollection == null)  /// Master
            {
                if (steps == 0)
                {
                    return ActionResult.NoChange;
                }
                // The requested steps may be replaced by a date-based shift and clamped to the
                // data; a result of zero means the window is already at its limit.
                int realSteps = GetRealStepsAfterMove(steps, lastItem);

                if (realSteps == 0)
                {
                    return ActionResult.NoChange;
                }

                iStartPosition += realSteps;
                int containCount = GetContainsCount();

                // The point count grows by the size of the move but never above the number of
                // items that fit. For example, 50 points and a move of -5 give 55 if 60 fit, but
                // 52 if only 52 fit.
                originalPointLength = (anqEx.Length + Math.Abs(realSteps)) < containCount ? (anqEx.Length + Math.Abs(realSteps)) : containCount;
                RearrayPointCollection(originalPointLength);
            }
            else // slave
            {
                // A slave mirrors the master so both charts show the same window.
                iStartPosition = masterCollection.iStartPosition;
                RearrayPointCollection(masterCollection.anqEx.Length);
            }

            return ActionResult.Succeeded;
        }

        /// <summary>
        /// Returns how far the start can actually move. The direction comes from the sign of steps,
        /// and the distance comes from CalcuNewStepsAfterMove. Zero steps give 0.
        /// </summary>
        public override int GetRealStepsAfterMove(int steps, ChartItem lastItem = null)
        {
            int stepValue = 0;   // step might be changed

            int iContainsCount = GetContainsCount();

            int newAddSteps = this.CalcuNewStepsAfterMove(steps, lastItem);

            int iNewStart = iStartPosition + newAddSteps;

            // Moving back clamps at the first item. For example, start 10 and a new start of -5
            // give -10.
            if (steps < 0)
            {
                if (iNewStart < 0)
                {
                    iNewStart = 0;
                }

                stepValue = iNewStart - iStartPosition;
            }
            else
            {
                if (steps > 0)
                {
                    // Moving forward stops where the last window still fits, and never moves
                    // backward. For example, 100 items, 40 visible, start 55 and a new start of 65
                    // give 60, so the result is 5.
                    if (iNewStart > Items.Count - iContainsCount)
                    {
                        iNewStart = Math.Max(iStartPosition, Items.Count - iContainsCount);
                    }

                    stepValue = iNewStart - iStartPosition;
                }
            }

            return stepValue;
        }

        /// <summary>
        /// Without lastItem, the requested steps are returned unchanged. With lastItem, steps are
        /// ignored and the shift places the window so it ends at the item with lastItem's date, or
        /// at the first item after that date.
        /// </summary>
        private int CalcuNewStepsAfterMove(int steps, ChartItem lastItem)
        {
            // For Week and Month Move to Last Date
            if (lastItem == null)
            {
                return steps;
            }

            // srtStart,srtEnd,displayCount存储的索引都是真实的索引值.
            int srtStart;
            int displayCount;
            int srtEnd;

            int itemCount;

            int newStepValue = 0;

            srtStart = iStartPosition;
            displayCount = GetContainsCount();


            srtEnd = iStartPosition + displayCount;
            itemCount = Items.Count;

            // When every item fits on screen, no shift is needed and 0 is returned.
            if (displayCount >= itemCount)
            {
                srtStart = 0;
                srtEnd = itemCount;
            }
            else
            {
                ChartItem scrItem = lastItem;

                // Searches from the newest item backward. If no item is dated on or before
                // lastItem, index ends at -1.
                int index = itemCount - 1;
                for (; index >= 0; index--)
                {
                    var item = Items[index];
                    if (item != null)
                    {
                        // An exact date match makes that item the window's last item.
                        if (item.Date.Date == scrItem.Date.Date)
                        {
                            break;
                        }

                        // The first earlier item means the target date is missing, so the window
                        // ends at the next, later item.
                        if (item.Date.Date < scrItem.Date.Date)
                        {
                            index++;    // 跳过一个, 因为当前指向的这个Item是小于指定的时间的
                            break;
                        }
                    }
                }

                // resort the start and end
                int valid = index + 1 - displayCount;
                // If too few items lie up to the target, the window starts at the first item.
                // Otherwise it ends at index + 1. For example, 100 items, 30 visible and a match
                // at 80 give start 51.
                if (valid < 0)
                {
                    srtStart = 0;
                    srtEnd = Math.Min(srtStart + displayCount, itemCount);
                }
                else
                {
                    srtEnd = index + 1;
                    srtStart = Math.Max(0, srtEnd - displayCount);
                }

                // Expressed relative to the current start. For example, a start of 40 and a target
                // start of 51 give a shift of 11.
                newStepValue = srtStart - iStartPosition;
            }

            return newStepValue;
        }

        /// <summary>
        /// Finds the window positions (relative to iStartPosition) of the highest and lowest values
        /// across the visible items. Both High/Low and the model's A/B count. GetMaxValue and
        /// GetMinValue read these positions back.
        /// </summary>
        protected override void FindMaxAndMinIndex()
        {
            if (IsEmpty)
            {
                return;
            }

            int itemIndex;
            double maxValue = Double.MinValue;
            double minValue = Double.MaxValue;
            // Covers one item per laid-out point. An index outside Items ends the search and keeps
            // the positions found so far.
            for (itemIndex = iStartPosition; itemIndex < iStartPosition + anqEx.Length; itemIndex++)
            {
                if (itemIndex > Items.Count - 1 || itemIndex < 0)
                {
                    return;
                }
                StockItem scrItem = Items[itemIndex] as StockItem;
                if (scrItem != null && scrItem.IsEmptyItem == false && ChartItemCollection.IsItemValid(scrItem))
                {
                    BullBearExtraDataModel model = null;
                    if (scrItem.ExtraData?.Contains(Constants.BullBearExtraDataModelKey) == true)
                    {
                        if (scrItem.ExtraData.Get(Constants.BullBearExtraDataModelKey) is BullBearExtraDataModel tmp)
                        {
                            model = tmp;
                        }
                    }

                    // A/B is only compared when High does not already set a new maximum;
                    // GetMaxValue then folds A and B back in for the chosen item.
                    if (scrItem.High > maxValue)
                    {
                        iMaxPosition = itemIndex - iStartPosition;
                        maxValue = scrItem.High;
                    }
                    else if (model != null)
                    {
                        double tmpdouble = Math.Max(model.A, model.B);
                        if (tmpdouble > maxValue)
                        {
                            iMaxPosition = itemIndex - iStartPosition;
                            maxValue = tmpdouble;
                        }
                    }
                    // Same rule for the minimum: Low first, then the smaller of A and B.
                    if (scrItem.Low < minValue)
                    {
                        iMinPosition = itemIndex - iStartPosition;
                        minValue = scrItem.Low;
                    }
                    else if (model != null)
                    {
                        double tmpdouble = Math.Min(model.A, model.B);
                        if (tmpdouble < minValue)
                        {
                            iMinPosition = itemIndex - iStartPosition;
                            minValue = tmpdouble;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the largest of High, A and B for the item at iMaxPosition; this becomes the
        /// line's upValue when no chart-wide range is set.
        /// </summary>
        public override double GetMaxValue()
        {
            if (IsEmpty)
            {
                return 0d;
            }

            // A position outside the data, for example from an empty window, yields 0.
            if (iStartPosition + iMaxPosition > Items.Count ||
                iStartPosition + iMaxPosition < 0)
            {
                return 0d;
            }

            StockItem item = Items[iStartPosition + iMaxPosition] as StockItem;
            double value = item.High;

            // Items without a bull/bear model contribute only their High.
            if (item.ExtraData?.Contains(Constants.BullBearExtraDataModelKey) == true)
            {
                if (item.ExtraData.Get(Constants.BullBearExtraDataModelKey) is BullBearExtraDataModel model)
                {
                    value = Math.Max(Math.Max(value, model.A), model.B);
                }
            }

            return value;
        }

        /// <summary>
        /// Returns the smallest of Low, A and B for the item at iMinPosition, with the same range
        /// checks as GetMaxValue.
        /// </summary>
        public override double GetMinValue()
        {
            if (IsEmpty)
            {
                return 0d;
            }

            if (iStartPosition + iMinPosition > Items.Count ||
                iStartPosition + iMinPosition < 0)
            {
                return 0d;
            }

            StockItem item = Items[iStartPosition + iMinPosition] as StockItem;
            double value = item.Low;

            if (item.ExtraData?.Contains(Constants.BullBearExtraDataModelKey) == true)
            {
                if (item.ExtraData.Get(Constants.BullBearExtraDataModelKey) is BullBearExtraDataModel model)
                {
                    value = Math.Min(Math.Min(value, model.A), model.B);
                }
            }

            return value;
        }
        #region synchronization

        /// <summary>
        /// Finds this collection's item on the same calendar date as the master's item, converts
        /// its date to a screen point, and resolves the wrapped item at that point.
        /// </summary>
        public override ChartItemWrap GetChartItem(ChartItemWrap masterItemWrap)
        {
            if (masterItemWrap == null || masterItemWrap.ChartItem == null ||
                Items == null || Items.Count == 0)
            {
                return null;
            }

            // The time of day is ignored, so charts of different bar lengths can still line up.
            ChartItem item = Items.FirstOrDefault(m => m.Date.Date == masterItemWrap.ChartItem.Date.Date);
            if (item != null)
            {
                System.Windows.Point p = ConvertFromValuePoint(new ValuePoint() { Date = item.Date }, false);
                return GetChartItem(p);
            }

            return null;
        }

        /// <summary>
        /// Returns how many items this collection must move so its current item lands on the master
        /// item's date: the matching index minus the current absolute index.
        /// </summary>
        public override int GetOffsetSteps(int masterStep, ChartItemWrap masterItemWrap)
        {
            if (masterItemWrap == null || masterItemWrap.ChartItem == null ||
                Items == null || Items.Count == 0)
            {
                return masterStep;
            }

            return Items.FindIndex(m => m.Date.Date == masterItemWrap.ChartItem.Date.Date) -
                (iStartPosition + iCurrentPosition);
        }
        #endregion synchronization
    }

    /// <summary>
    /// Computes the per-item A/B values the bull/bear line draws, using settings from
    /// CoreContext.BullBearFormulaValue.
    /// </summary>
    public class BullBearDefaultFormula
    {
        public const string BullBearName = "BULLBEARPERIOD";
        public BullBearDefaultFormula()
        {
        }

        /// <summary>
        /// Returns one ChartLine whose items are copies of the input bars, each holding a
        /// BullBearExtraDataModel. A is the EMA at that row, and B is the EMA a configured offset
        /// earlier.
        /// </summary>
        public static ChartLineGroup Calc(IndexInfo indexInfo, List<IndexParam> param,
            Dictionary<IndexDataType, object> data)
        {
            ChartLineGroup chart_line_group = new ChartLineGroup();
            List<StockItem> StockData = new List<StockItem>();

            // If any of the three inputs is missing, an empty group is returned.
            if (!data.ContainsKey(IndexDataType.StockData) ||
                !data.ContainsKey(IndexDataType.PeriodDates) || !data.ContainsKey(IndexDataType.StockDataForAutoComplate))
                return chart_line_group;

            List<StockItem> stockItems = (data[IndexDataType.StockData] as List<StockItem>);

            if (stockItems == null)
                return chart_line_group;

            List<DateTime> periodDates = (data[IndexDataType.PeriodDates] as List<DateTime>); ;
            const string lineColor = "#DB9106";
            int macdStart = 0;
            int index = 0;

            List<StockItem> autoCompleteItems = data[IndexDataType.StockDataForAutoComplate] as List<StockItem>;

            if (autoCompleteItems != null && stockItems != null)
            {
                // Drops the oldest bars so the counts match the auto-complete list. The list
                // inside data is trimmed in place, because stockItems is the same reference.
                int diff = stockItems.Count - autoCompleteItems.Count;
                if (diff > 0)
                {
                    stockItems.RemoveRange(0, diff);
                }
            }

            double[] stockValues = new double[stockItems.Count];
            double args = Core.CoreContext.BullBearFormulaValue[Constants.BullBearFormulaArgs];
            for (int i = 0; i < stockItems.Count; i++)
            {
                StockItem tmp = stockItems[i];
                StockItem item1 = new StockItem();
                item1.SetValue(tmp);

                // The input to the average is the sum of Close, High and Low divided by a
                // configured divisor.
                double val = (item1.Close + item1.High + item1.Low) / args;

                stockValues[i] = val;
            }

            // The EMA period is also read from the configuration.
            double[] BBValues = DefaultAlgorithm.CalcEMA(stockValues,
                Core.CoreContext.BullBearFormulaValue[Constants.BullBearFormul_ArgsForB]);

            int rowIndex = 0;
            StockItem lastItem = stockItems?.LastOrDefault();
            bool isLastWeek = false;
            bool isLastMonth = false;

            // For week or month indexes, checks whether the newest bar falls on the period's last
            // day, which decides below whether that bar uses its own row.
            if (periodDates != null && lastItem != null)
            {
                if (indexInfo.IndexName == IndexNames.BullBearWeek)
                {
                    isLastWeek = DateTimeUtil.IsLastDay4Week(periodDates, lastItem.Date);
                }

                if (indexInfo.IndexName == IndexNames.BullBearMonth)
                {
                    isLastMonth = DateTimeUtil.IsLastDay4Month(periodDates, lastItem.Date);
                }
            }

            // Builds a copy of each bar so the input items keep their own ExtraData.
            for (int i = 0; i < stockItems.Count; i++)
            {
                StockItem tmp = stockItems[i];
                StockItem item = new StockItem();
                item.SetValue(tmp);

                if (item.ExtraData == null)
                {
                    item.ExtraData = new ExtraData();
                }
                // Replaces any model left by an earlier run instead of adding a duplicate key.
                if (item.ExtraData.Contains(Constants.BullBearExtraDataModelKey))
                {
                    item.ExtraData.Remove(Constants.BullBearExtraDataModelKey);
                }
                // Run counter for the signal text. It grows every row and restarts at 1 whenever
                // the signal direction changes.
                index++;

                // The first row (value 0) keeps B = 0, so its signal is decided by the sign of A
                // alone.
                BullBearExtraDataModel model = new BullBearExtraDataModel() { B = 0 };
                int value = rowIndex;

                // For the newest bar, unless its week or month is complete, the values are taken
                // from the previous row, provided that row index is above 1.
                if (i == (stockItems.Count - 1) && !isLastMonth && !isLastWeek && value > 1)
                {
                    value -= 1;
                }
                if (value < BBValues.Count())
                {
                    model.A = BBValues[value];
                }
                if (value > 0)
                {
                    double bbOffset = CoreContext.BullBearFormulaValue[Constants.BullBearFormulaOffsetB];
                    // The offset is a double, so the index is truncated. For example, row 5 with
                    // offset 2 reads BBValues[3]. If the offset reaches outside the array, B falls
                    // back to the previous row.
                    if (value - bbOffset <= (BBValues.Length - 1) && (value - bbOffset) >= 0)
                    {
                        model.B = BBValues[(int) (value - bbOffset)];
                    }
                    else
                    {
                        model.B = BBValues[value - 1];
                    }
                }

                // A > B is a buy. The count restarts at 1 when the previous state was none or
                // sell. For example, three buy rows give buy signals 1, 2 and 3.
                if (model.A > model.B)
                {
                    if (macdStart <= 0)
                    {
                        index = 1;
                    }
                    macdStart = 1;
                    model.SignalString = string.Format("买入信号{0}",
                                                        index);
                }

                // A < B is a sell, and the count restarts when the previous state was none or buy.
                // When A equals B, no signal text is set, but the counter keeps growing.
                if (model.A < model.B)
                {
                    if (macdStart >= 0)
                    {
                        index = 1;
                    }
                    macdStart = -1;
                    model.SignalString = string.Format("卖出信号{0}",
                                                        index);
                }

                item.ExtraData.Add(Constants.BullBearExtraDataModelKey, model);
                StockData.Add(item);
                rowIndex++;
            }

            // Item copies go into the line drawn with DrawType.BullAndBear.
            chart_line_group.Lines.Add(new ChartLine()
            {
                LineName = string.Empty,
                StockItems = new List<StockItem>(StockData),
                Color = lineColor,
                LineDrawType = DrawType.BullAndBear,
                TitleVisible = true
            });

            return chart_line_group;
        }

    }

    /// <summary>
    /// Event data for a buy or sell: the security code, the direction text and the trading time,
    /// all set by the constructor.
    /// </summary>
    public class BuySellEventArgs : EventArgs
    {
        public BuySellEventArgs(string secCode, string tradingDirection, DateTime tradingTime)
        {
            this.SecCode = secCode;
            this.TradingDirection = tradingDirection;
            this.DateTime = tradingTime;
        }
        private string _SecCode;

        public string SecCode
        {
            get
            {
                return _SecCode;
            }
            set
            {
                _SecCode = value;
            }
        }
        private DateTime _DateTime;

        public DateTime DateTime
        {
            get
            {
                return _DateTime;
            }
            set
            {
                _DateTime = value;
            }
        }
        private string _TradingDirection;

        public string TradingDirection
        {
            get
            {
                return _TradingDirection;
            }
            set
            {
                _TradingDirection = value;
            }
        }

    }
}
