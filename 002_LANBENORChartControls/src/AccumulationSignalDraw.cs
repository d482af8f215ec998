/*
 * Draws two kinds of intraday signal markers on a minute chart. DrawExtraData takes the per-minute
 * stock items from ExtraData and matches each one to the chart's main items by date. It then tests
 * two rules: a breakout rule that runs from 15 minutes after the 9:30 open until 14:57, and a
 * morning rule that runs from 5 minutes after the open until 10:35. Each hit becomes a screen
 * point through MainCollection.GetItemPosition, and a shared index set keeps one marker per bar.
 * The points are drawn as a dot, a dashed stem and a labelled circle.
 */
using LANBENOR.ChartControls.Drawing;
using LANBENOR.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;

namespace LANBENOR.ChartControls
{
    /// <summary>
    /// Marker points are worked out again from ExtraData on each DrawExtraData call; no point list
    /// is kept between calls.
    /// </summary>
    public class AccumulationSignalDraw : ExtraDataDrawBase, IExtraDataDraw
    {
        /// <summary>
        /// 震仓指标颜色
        /// </summary>
        public static SolidColorBrush tuBackColor = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FF46484A")) { Opacity = 0.55 };
        /// <summary>
        /// The brushes are static, so changing one restyles the markers of every instance; the back
        /// brushes fill the dots and circles and also color the pens, and the font brushes color
        /// the labels.
        /// </summary>
        public static SolidColorBrush tuFontColor = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FFC3BCBD"));
        /// <summary>
        /// 吉祥线颜色
        /// </summary>
        public static SolidColorBrush jiBackColor = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FFDD442B")) { Opacity = 0.55 };
        public static SolidColorBrush jiFontColor = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FFC3BCBD"));
        /// <summary>
        /// DrawExtraData turns this on once the data checks pass; only the setter turns it off
        /// again.
        /// </summary>
        private bool isDrawSign = false;
        public bool IsDrawSign
        {
            get { return isDrawSign; }
            set { isDrawSign = value; }
        }
        /// <summary>
        /// 绘制
        /// </summary>
        public override void DrawExtraData(ChartControls.ChartControl chartSource, ChartControls.Drawing.IDrawingContext dc)
        {
            // Nothing is drawn unless the chart shows the minute line type and holds more than 15
            // main items, which matches the 15-bar look-back of the breakout rule.
            if (chartSource == null || chartSource.LineType != LANBENOR.Model.E_K_LINE_TYPE.MIN || chartSource?.MainCollection?.Items == null || chartSource?.MainCollection?.Items.Count <= 15)
            {
                return;
            }
            //从ExtraData获取数据
            var extraData = ExtraData as List<Model.StockItem>;
            // ExtraData must be a List<StockItem>; any other type gives null and stops drawing,
            // and so do fewer than 5 items.
            var stockItems = extraData?.ToList();
            if (stockItems == null || stockItems.Count < 5)
            {
                return;
            }
            isDrawSign = true;
            //获取当天分时开始的时间
            var firstItemForStock = stockItems.FirstOrDefault(p => p.Volumn != 0);
            if (firstItemForStock == null) return;
            // All three reference times share that day's date; the loop measures each item's
            // distance from them in minutes, where zero or less means at or before that time.
            var stockstartTime = new DateTime(firstItemForStock.Date.Year, firstItemForStock.Date.Month, firstItemForStock.Date.Day, 9, 30, 0);//早盘开始的时间 
            var stockCentreTime = new DateTime(firstItemForStock.Date.Year, firstItemForStock.Date.Month, firstItemForStock.Date.Day, 14, 57, 0);//尾盘开始的时间
            var stockEndTime = new DateTime(firstItemForStock.Date.Year, firstItemForStock.Date.Month, firstItemForStock.Date.Day, 10, 35, 0);//早盘信号截止时间

            // chartItem keeps every main item, and its indexes are the ones passed to
            // GetItemPosition; mainSource may be trimmed below.
            var chartItem = chartSource.MainCollection.Items.ToList();
            var mainSource = chartSource.MainCollection.Items.ToList();

            // Unless FixedVisibleCount is 241, mainSource is cut to start at the 9:30 item; if no
            // item has exactly that time, the list stays whole.
            if (chartSource.MainCollection.FixedVisibleCount != 241)
            {
                var startIndex = mainSource.FindIndex(p => p.Date == stockstartTime);
                if (startIndex != -1)
                    mainSource = mainSource.Skip(startIndex).ToList();
            }

            bool IsUp = false;
            double preclose = 0;
            if (firstItemForStock != null)
            {
                // The flag counts as set when the text of the if_limitup value contains TRUE in
                // any letter case; it narrows the morning band from 5% to 4%.
                IsUp = firstItemForStock.ExtraData.Get("if_limitup").ToString().ToUpper().Contains("TRUE");
                preclose = firstItemForStock.PreClose;
            }
            // cacheIndex is shared by both rules, so a bar claimed by the breakout rule cannot
            // also get a morning marker.
            Dictionary<int, int> cacheIndex = new Dictionary<int, int>();
            List<Point> tuList = new List<Point>();
            List<DateTime> drawTime = new List<DateTime>();
            List<DateTime> drawTimeJILine = new List<DateTime>();
            List<Point> JILine = new List<Point>();
            for (int i = 0; i < stockItems.Count; i++)
            {
                //分时距离早盘开始的时间段,15
                var newStockStartTimes = (stockItems[i].Date - stockstartTime).TotalMinutes;
                var StockCentreTimes = (stockItems[i].Date - stockCentreTime).TotalMinutes;
                var newStockEndTimes = (stockItems[i].Date - stockEndTime).TotalMinutes;

                Model.ChartItem findChartItems = null;
                // The match search starts at j = i, so a main item whose index is lower than its
                // stock item's is not found, and that stock item is skipped.
                for (int j = i; j < mainSource.Count; j++)
                {
                    if (mainSource[j] != null && mainSource[j].Date == stockItems[i].Date)
                    {
                        findChartItems = mainSource[j];
                        break;
                    }
                }
                if (findChartItems == null)
                {
                    continue;
                }
                // This is the change from the previous close; for example, a value of 10.3 with
                // preclose 10 gives 0.03.
                var item = (findChartItems.Value - preclose) / preclose;
                // Breakout rule: more than 15 minutes after 9:30 and no later than 14:57.
                if (newStockStartTimes > 15 && StockCentreTimes <= 0)
                {
                    //判断涨幅为7%以下，-5%以上
                    if (item < 0.07 && item > -0.05)
                    {
                        //获取前15根k线中值最大的一根
                        var maxVal = stockItems.Skip(i - 15).Take(15).ToList().Max(p => p.Value);
                        //得到突破Max值
                        if (stockItems[i].Value > maxVal)
                        {
                            ///获取前Max的的15跟k线
                            var findChartIndex = mainSource.FindIndex(p => p.Date == findChartItems.Date);
                            if (findChartIndex != -1)
                            {
                                // Sixteen main items: the 15 before the match plus the match
                                // itself.
                                var moreFind = mainSource.Skip(findChartIndex - 15).Take(16).ToList();
                                var gapValue = 0d;
                                var moreFindMax = moreFind.Max(p => p.Value);
                                var moreFindMin = moreFind.Min(p => p.Value);
                                // The range is divided by the window's first value; for example,
                                // max 10.15, min 10.00 and first 10.00 give 0.015, which passes
                                // the 2% test.
                                gapValue = (moreFindMax - moreFindMin) / moreFind[0].Value;
                                //gap值在正负2以内
                                if (-0.02 < gapValue && gapValue < 0.02)
                                {
                                    // The match must also be above every earlier item in
                                    // mainSource, which means it sets a new high since the start
                                    // of the list.
                                    var twe = mainSource.Take(findChartIndex).ToList().Max(p => p.Value);
                                    if (findChartItems.Value > twe)
                                    {
                                        // 是否打中高点
                                        int mainSourceIndex = chartItem.FindIndex(p => p.Date == findChartItems.Date);
                                        // The index is recorded before the spacing test, so a bar
                                        // rejected for being too close still blocks the morning
                                        // rule.
                                        if (!cacheIndex.ContainsKey(mainSourceIndex))
                                        {
                                            cacheIndex.Add(mainSourceIndex, mainSourceIndex);
                                            if (drawTime.Count > 0)
                                            {
                                                // Spacing is measured from the last drawn breakout
                                                // marker, not from the last candidate.
                                                if (!IsAcrossNoonBreak(stockItems[i].Date.Hour, drawTime[drawTime.Count - 1].Hour))
                                                {
                                                    //两根标志线间隔时间大于等于半小时
                                                    if ((stockItems[i].Date - drawTime[drawTime.Count - 1]).TotalMinutes >= 30)
                                                    {
                                                        var position = chartSource.MainCollection.GetItemPosition(mainSourceIndex);
                                                        tuList.Add(position);
                                                        drawTime.Add(stockItems[i].Date);
                                                    }
                                                }
                                                else
                                                {
                                                    // When the pair crosses the noon break, 90 minutes
                                                    // are subtracted; for example, 11:20 to 13:20 is 120
                                                    // minutes, which leaves 30, and that is enough.
                                                    if ((stockItems[i].Date - drawTime[drawTime.Count - 1]).TotalMinutes - 90 >= 30)//中间间隔午休时间90分钟
                                                    {
                                                        var position = chartSource.MainCollection.GetItemPosition(mainSourceIndex);
                                                        tuList.Add(position);
                                                        drawTime.Add(stockItems[i].Date);
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // The first breakout hit that reaches this point is
                                                // drawn with no spacing check.
                                                var position = chartSource.MainCollection.GetItemPosition(mainSourceIndex);
                                                tuList.Add(position);
                                                drawTime.Add(stockItems[i].Date);
                                            }
                                        }

                                    }
                                }
                            }

                        }
                    }
                }
                // Morning rule: at least 5 minutes after 9:30 and no later than 10:35.
                if (newStockStartTimes >= 5 && newStockEndTimes <= 0)
                {
                    //涨停的话涨跌幅在4%以内，否则在5%以内
                    var limit = IsUp ? 0.04 : 0.05;
                    if (!(item > limit || item < -limit))
                    {
                        // Needs a rising value against five items back. i is checked too, because
                        // newStockStartTimes of at least 5 keeps i above 4 only when stockItems
                        // starts at the open with one item per minute.
                        if (i >= 5 && !(stockItems[i].Value <= 0 || stockItems[i].Value <= stockItems[i - 5].Value))
                        {
                            var finfTnx = i - 5;
                            // This window indexes mainSource by i, so it covers the five items at
                            // positions i-5 to i-1, and the match must not be above their lowest
                            // value.
                            var teden = mainSource.Skip(finfTnx).Take(5).ToList().Min(p => p.Value);
                            if (!(findChartItems.Value > teden))
                            {
                                var cathIndex = chartItem.FindIndex(p => p.Date == findChartItems.Date);
                                if (cathIndex != -1 && !cacheIndex.ContainsKey(cathIndex))
                                {
                                    cacheIndex.Add(cathIndex, cathIndex);
                                    // There is no noon adjustment here, because the morning window
                                    // ends at 10:35.
                                    if (drawTimeJILine.Count == 0 || (stockItems[i].Date - drawTimeJILine[drawTimeJILine.Count - 1]).TotalMinutes >= 30)
                                    {
                                        var position = chartSource.MainCollection.GetItemPosition(cathIndex);
                                        JILine.Add(position);
                                        drawTimeJILine.Add(stockItems[i].Date);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Each color gets a solid pen for the dot and circle outline and a dashed pen (2 on, 3
            // off) for the stem.
            var name = DrawingObjectFactory.CreatePen(tuBackColor, 1.0);
            var namex = DrawingObjectFactory.CreatePen(tuBackColor, 1.0);
            namex.Dashes = new DoubleCollection() { 2, 3 };

            var nameLine = DrawingObjectFactory.CreatePen(jiBackColor, 1.0);
            var nameLinex = DrawingObjectFactory.CreatePen(jiBackColor, 1.0);
            nameLinex.Dashes = new DoubleCollection() { 2, 3 };
            foreach (var item in tuList)
            {
                var dd = DrawingObjectFactory.CreateTextFormat("震仓指标", FlowDirection.LeftToRight, new FontFamily("微软雅黑"), FontStyles.Normal, FontWeights.Normal, FontStretches.Normal, 12.0, tuFontColor);
                // Breakout markers hang below the point: a 2-unit dot, then a 22-unit dashed stem,
                // then a 10-unit circle with the label.
                dc.DrawEllipse(tuBackColor, name, item, 2, 2);
                dc.DrawLine(namex, item, new Point(item.X, item.Y + 22));
                dc.DrawEllipse(tuBackColor, name, new Point(item.X, item.Y + 22), 10, 10);
                dc.DrawText(dd, new Point(item.X - 6.5, item.Y + 13));
            }
            foreach (var item in JILine)
            {
                var dd = DrawingObjectFactory.CreateTextFormat("吉祥线", FlowDirection.LeftToRight, new FontFamily("微软雅黑"), FontStyles.Normal, FontWeights.Normal, FontStretches.Normal, 12.0, jiFontColor);
                // Morning markers go above the point when Y - 40 is positive; otherwise they hang
                // below, like breakout markers, with a 3-unit dot.
                if (item.Y - 40 > 0)
                {
                    dc.DrawEllipse(jiBackColor, nameLine, item, 2, 2);
                    dc.DrawLine(nameLinex, item, new Point(item.X, item.Y - 22));
                    dc.DrawEllipse(jiBackColor, nameLine, new Point(item.X, item.Y - 22), 10, 10);
                    dc.DrawText(dd, new Point(item.X - 6.5, item.Y - 30));
                }
                else
                {
                    dc.DrawEllipse(jiBackColor, nameLine, item, 3, 3);
                    dc.DrawLine(nameLinex, item, new Point(item.X, item.Y + 22));
                    dc.DrawEllipse(jiBackColor, nameLine, new Point(item.X, item.Y + 22), 10, 10);
                    dc.DrawText(dd, new Point(item.X - 6.5, item.Y + 13));
                }
            }
        }
        /// <summary>
        /// Returns true when the two hours fall on opposite sides of noon or either one is 12; for
        /// example, 11 and 13 give true, while 10 and 11 give false.
        /// </summary>
        bool IsAcrossNoonBreak(int hour, int lastHour)
        {
            if (hour <= 11 && lastHour <= 11) { return false; }
            if (hour >= 13 && lastHour >= 13) { return false; }
            return true;
        }
    }
}
