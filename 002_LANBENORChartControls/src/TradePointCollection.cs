/*
 * Draws trade markers for a chart collection onto an IDrawingContext, in one of three styles
 * chosen at construction. Draw reads the stored TradePoint and TradePointType and hands the whole
 * pass to DrawPoint, DrawLeftLineTradeTrendPoint or DrawNonTransactionDays. The first two walk
 * only the visible window of Items, from iStartPosition over displayItems.Length entries. They map
 * each item's Value and Date to screen space with ConvertFromValuePoint and mark items whose
 * IsRaise is true with the buy-side brushes and false with the sell-side ones. The third walks
 * every item. Arrow shapes come from GetFigure, and the brushes, pens and text formats are built
 * once as fields and reused on every pass.
 */
using LANBENOR.ChartControls.Drawing;
using LANBENOR.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Media;

namespace LANBENOR.ChartControls
{
    /// <summary>
    /// 交易点集合类
    /// </summary>
    public class TradePointCollection : ChartItemCollection
    {
        /// <summary>
        /// 交易点类型
        /// </summary>
        private TradePoint tradePointType;
        /// <summary>
        /// 绘制点的方式
        /// </summary>
        private TradePointType drawType;
        /// <summary>
        /// 是否需要向上的交易点，目前主要是买入点的向上交易点
        /// </summary>
        private bool isNeedUp;

        /// <summary>
        /// 是否需要向下的交易点，目前主要是卖出点的向上交易点
        /// </summary>
        private bool isNeedDown;

        /// <summary>
        /// D的圆圈背景颜色
        /// </summary>
        private Brush circleBgColor = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FFEB2828"));

        /// <summary>
        /// S的圆圈背景颜色
        /// </summary>
        private Brush circleBgColorBuy = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FF06AE2D"));

        /// <summary>
        /// 非交易日内圈颜色
        /// </summary>
        private Brush sellBgColor = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FF06AE2D"));

        /// <summary>
        /// 非交易日背景色
        /// </summary>
        private Brush noTransactionBgColor = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FF06AE2D")) { Opacity = 0.4 };

        /// <summary>
        /// 红色买字样式样式
        /// </summary>
        private ITextFormat buyTxtStyle = DrawingObjectFactory.CreateTextFormat("B", FlowDirection.LeftToRight, new System.Windows.Media.FontFamily(GeneralConfig.defaultFont), default(System.Windows.FontStyle), FontWeights.Bold, default(FontStretch), 16, new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FFEB2828")));

        /// <summary>
        /// 绿色卖字样式
        /// </summary>
        private ITextFormat sellTxtStyle = DrawingObjectFactory.CreateTextFormat("S", FlowDirection.LeftToRight, new System.Windows.Media.FontFamily(GeneralConfig.defaultFont), default(System.Windows.FontStyle), FontWeights.Bold, default(FontStretch), 16, new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FF06AE2D")));

        /// <summary>
        ///  交易走势双击买字样式
        /// </summary>
        private ITextFormat tradeTrendBuyStyle = DrawingObjectFactory.CreateTextFormat("B", FlowDirection.LeftToRight, new System.Windows.Media.FontFamily(GeneralConfig.defaultFont), default(System.Windows.FontStyle), FontWeights.Bold, default(FontStretch), 12, new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FFEB2828")));

        /// <summary>
        ///  交易走势双击卖字样式
        /// </summary>
        private ITextFormat tradeTrendSellStyle = DrawingObjectFactory.CreateTextFormat("S", FlowDirection.LeftToRight, new System.Windows.Media.FontFamily(GeneralConfig.defaultFont), default(System.Windows.FontStyle), FontWeights.Bold, default(FontStretch), 12, new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FF06AE2D")));

        /// <summary>
        ///  交易走势双击字样式
        /// </summary>
        private ITextFormat trendTxtStyle = DrawingObjectFactory.CreateTextFormat("+8.60", FlowDirection.LeftToRight, new System.Windows.Media.FontFamily(GeneralConfig.defaultFont), default(System.Windows.FontStyle), FontWeights.Bold, default(FontStretch), 12, new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FF06AE2D")));

        /// <summary>
        /// 多的左边线的线条
        /// </summary>
        private DrawingPen pen = new DrawingPen(new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FFEB2828")), 1);

        /// <summary>
        /// 空的左边线的线条
        /// </summary>
        private DrawingPen sellPen = new DrawingPen(new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FF06AE2D")), 1);

        /// <summary>
        /// 圆形线条
        /// </summary>
        private DrawingPen circleBorderPen = new DrawingPen(Brushes.Gray, 1);

        /// <summary>
        /// TradePointCollection
        /// </summary>
        /// <param name="id">集合ID</param>
        /// <param name="items">ChartItem集合</param>
        /// <param name="pen">线条</param>
        /// <param name="fill">填充</param>
        /// <param name="isItemConnected">是否ChartItem相连</param>
        /// <param name="isItemDynamic">是否ChartItem在动态图超出范围显示后一条</param>
        /// <param name="pointType">交易点类型</param>
        /// <param name="isNeedUp">是否需要向上的点，目前主要是买入点的向上交易点</param>
        /// <param name="isNeedDown">是否需要向下的点，目前主要是卖出点的向上交易点</param>
        /// <param name="drawType">绘制类型</param>
        public TradePointCollection(CollectionId id, IEnumerable<ChartItem> items, IPen pen, Brush fill, bool isItemConnected = true, bool isItemDynamic = false, TradePoint pointType = TradePoint.None, bool isNeedUp = true, bool isNeedDown = true, TradePointType drawType = TradePointType.Point) : base(id, items, pen, fill, isItemConnected, isItemDynamic)
        {
            // The four settings stay fixed for the collection's lifetime. Draw reads
            // tradePointType and drawType on every call to pick the style, and the drawing methods
            // read isNeedUp and isNeedDown to skip one side entirely.
            this.tradePointType = pointType;
            this.isNeedUp = isNeedUp;
            this.isNeedDown = isNeedDown;
            this.drawType = drawType;
        }

        /// <summary>
        /// 绘图方法
        /// </summary>
        /// <param name="dc">绘图上下文</param>
        public override void Draw(IDrawingContext dc)
        {
            // With TradePoint.None nothing is drawn, whatever drawType holds; a drawType other
            // than the three tested below also draws nothing.
            if (tradePointType != TradePoint.None)
            {
                if (drawType == TradePointType.Point)
                {
                    // Marker style: an upward arrow just below each rising item and a downward
                    // arrow just above each falling one, collected into two groups and drawn in
                    // two calls.
                    DrawPoint(dc);
                }
                else if (drawType == TradePointType.TradingPoint)
                {
                    // Left-line style: each marked item gets its own dot, grey dot, arrow and
                    // letter, each drawn as soon as it is built rather than grouped.
                    DrawLeftLineTradeTrendPoint(dc);
                }
                else if (drawType == TradePointType.NonTradingDay)
                {
                    // Unlike the other two styles, this one walks every item in Items, not just
                    // the visible window.
                    DrawNonTransactionDays(dc);
                }
            }
        }

        /// <summary>
        /// 绘制ttickChartItem点
        /// </summary>
        /// <param name="dc">绘图上下文</param>
        private void DrawPoint(IDrawingContext dc)
        {
            // An empty collection draws nothing.
            if (Items?.Count <= 0)
            {
                return;
            }

            // Every marker is shifted right of the X that ConvertFromValuePoint returns by half
            // the item spacing; e.g. with ItemXDistance 6 the marker sits 3 px to the right.
            double halfItemDistance = ItemXDistance / 2;
            Point pnt = new Point();

            // Arrows are gathered into two groups so each side is filled and outlined with a
            // single DrawGeometry call after the loop.
            GeometryGroup upGroup = new GeometryGroup();
            GeometryGroup downGroup = new GeometryGroup();

            // Only the displayed window is visited: indexes iStartPosition through iStartPosition
            // + displayItems.Length - 1.
            for (int i = this.iStartPosition; i < this.iStartPosition + displayItems.Length; i++)
            {
                // An index outside Items ends the whole pass at once, so arrows already collected
                // in the groups are not drawn, while letters already drawn by DrawText stay.
                if (i > Items.Count - 1 || i < 0)
                {
                    // 异常，直接返回
                    return;
                }

                var item = Items[i];
                if (item == null)
                {
                    continue;
                }

                // Items with no direction (IsRaise null) or flagged IsUnPermission get no marker.
                if (item.IsRaise == null || item.IsUnPermission == true)
                {
                    continue;
                }

                // Only Value and Date are used to place the marker.
                ValuePoint vp = new ValuePoint { Value = item.Value, Date = item.Date };
                Point ptItem = ConvertFromValuePoint(vp, false);

                if (item.IsRaise == true)
                {
                    if (isNeedUp)
                    {
                        // 标记
                        double itemX = PointSnapper.SnapValue(ptItem.X);
                        double itemY = PointSnapper.SnapValue(ptItem.Y);
                        // For a rising item the point is the snapped price Y; GetFigure adds 2, so
                        // the arrow tip sits 2 px below the price and the shape reaches 14 px
                        // below it.
                        pnt = new Point(itemX + halfItemDistance, itemY);
                        PathGeometry geo = new PathGeometry();

                        // 换成文字显示
                        if (ItemXDistance < 2)
                        {
                            // When items are less than 2 px apart, the letter from buyTxtStyle is
                            // drawn at once at the same point in place of an arrow geometry.
                            dc.DrawText(buyTxtStyle, pnt);
                        }
                        else
                        {
                            geo.Figures.Add(GetFigure(pnt, true));
                            // Each geometry is frozen before it joins the group, making it
                            // read-only so WPF can skip change tracking when rendering it.
                            geo.Freeze();
                            upGroup.Children.Add(geo);
                        }


                    }
                }
                else if (item.IsRaise == false)
                {
                    if (isNeedDown)
                    {
                        double itemX = PointSnapper.SnapValue(ptItem.X);
                        // For a falling item the point is lifted 20 px before GetFigure adds the
                        // 20 back, so the tip lands on the price and the shape rises 12 px above
                        // it; e.g. price Y 100 gives pnt.Y 80, tip 100, spike end 88.
                        double itemY = PointSnapper.SnapValue(ptItem.Y - 20);
                        pnt = new Point(itemX + halfItemDistance, itemY);
                        PathGeometry geo = new PathGeometry();

                        // 换成文字显示
                        if (ItemXDistance < 2)
                        {
                            // Same narrow-spacing fallback as the rising side, drawn with
                            // sellTxtStyle at the lifted point.
                            dc.DrawText(sellTxtStyle, pnt);
                        }
                        else
                        {
                            geo.Figures.Add(GetFigure(pnt, false));
                            geo.Freeze();
                            downGroup.Children.Add(geo);
                        }

                    }
                }
            }

            // Both groups are frozen once filling is finished, just before drawing.
            upGroup.Freeze();
            downGroup.Freeze();
            // Rising arrows are filled with circleBgColor and outlined with the pen field; falling
            // ones use circleBgColorBuy with sellPen.
            dc.DrawGeometry(circleBgColor, pen, upGroup);
            dc.DrawGeometry(circleBgColorBuy, sellPen, downGroup);
        }

        /// <summary>
        /// 绘制左右线类型的交易走势点
        /// </summary>
        /// <param name="dc">绘图上下文</param>
        private void DrawLeftLineTradeTrendPoint(IDrawingContext dc)
        {
            if (Items?.Count <= 0)
            {
                return;
            }

            double halfItemDistance = ItemXDistance / 2;
            Point pnt = new Point();
            // Visits the same visible window as DrawPoint and stops at the first index outside
            // Items; nothing grouped is lost here, since each marker is drawn as soon as it is
            // built.
            for (int i = this.iStartPosition; i < this.iStartPosition + displayItems.Length; i++)
            {
                if (i > Items.Count - 1 || i < 0)
                {
                    // 异常，直接返回
                    return;
                }

                var item = Items[i];
                if (item == null)
                {
                    continue;
                }

                // Same skipping rule as DrawPoint: no direction or IsUnPermission means no marker.
                if (item.IsRaise == null || item.IsUnPermission == true)
                {
                    continue;
                }

                // These locals hide the pen and sellPen fields; in this style outlines are built
                // for each item from the fill brushes instead.
                DrawingPen pen, sellPen;
                PathGeometry geo, downGeo;
                ValuePoint vp = new ValuePoint { Value = item.Value, Date = item.Date };
                Point ptItem = ConvertFromValuePoint(vp, false);

                if (Items[i].IsRaise == true)
                {
                    if (isNeedUp)
                    {
                        // Rising item: a 1 px dot on the price, a grey dot 4 px above it, an
                        // upward arrow above that, and the letter from tradeTrendBuyStyle higher
                        // still.
                        pen = new DrawingPen(circleBgColor, 1);

                        // 标记
                        double itemX = PointSnapper.SnapValue(ptItem.X);
                        double itemY = PointSnapper.SnapValue(ptItem.Y);
                        pnt = new Point(itemX + halfItemDistance, itemY);
                        dc.DrawEllipse(circleBgColor, pen, pnt, 1, 1);
                        //画灰色点点
                        dc.DrawEllipse(Brushes.Gray, circleBorderPen, new Point(pnt.X, pnt.Y - 4), 0.8, 0.8);

                        geo = new PathGeometry();
                        // Raising the point 22 px puts GetFigure's tip at price Y - 20 and its
                        // spike end at price Y - 8; e.g. price Y 100 gives tip 80, spike end 88,
                        // grey dot at 96, and the letter origin at Y 65, 12 px left of the arrow.
                        pnt.Y = pnt.Y - 22;
                        geo.Figures.Add(GetFigure(pnt, true));
                        dc.DrawGeometry(circleBgColor, pen, geo);
                        dc.DrawText(tradeTrendBuyStyle, new Point(pnt.X - 12, pnt.Y - 13));

                    }
                }
                else if (Items[i].IsRaise == false)
                {
                    if (isNeedDown)
                    {
                        // A falling item mirrors the rising one below the price: a grey dot 4 px
                        // under it and a downward arrow whose tip is 20 px under it.
                        sellPen = new DrawingPen(circleBgColorBuy, 1);
                        // 标记
                        double itemX = PointSnapper.SnapValue(ptItem.X);
                        double itemY = PointSnapper.SnapValue(ptItem.Y);
                        pnt = new Point(itemX + halfItemDistance, itemY);
                        dc.DrawEllipse(circleBgColorBuy, sellPen, pnt, 1, 1);
                        //画灰色点点
                        dc.DrawEllipse(Brushes.Gray, circleBorderPen, new Point(pnt.X, pnt.Y + 4), 0.8, 0.8);

                        downGeo = new PathGeometry();
                        // GetFigure with false adds 20, so for price Y 100 the arrow runs from a
                        // spike end at 108 down to a tip at 120; the letter origin at 118 sits
                        // beside the tip, 12 px to the left.
                        downGeo.Figures.Add(GetFigure(new Point(pnt.X, pnt.Y), false));
                        dc.DrawGeometry(circleBgColorBuy, sellPen, downGeo);
                        dc.DrawText(tradeTrendSellStyle, new Point(pnt.X - 12, pnt.Y + 18));
                    }
                }
            }
        }

        /// <summary>
        /// 绘制非交易日背景色
        /// </summary>
        /// <param name="dc">绘图上下文</param>
        private void DrawNonTransactionDays(IDrawingContext dc)
        {
            if (Items?.Count <= 0)
            {
                return;
            }

            List<Point> lefts = new List<Point>();
            List<Point> rights = new List<Point>();
            // Walks every item; entries that are not a StockItem, are IsUnPermission or
            // IsEmptyItem, or have an Open of at most 1e-6 are skipped.
            for (int i = 0; i < Items.Count; i++)
            {
                var item = Items[i] as StockItem;
                if (item == null || item.IsUnPermission || item.IsEmptyItem || item.Open <= 1e-6)
                {
                    continue;
                }

                ValuePoint vp = new ValuePoint() { Value = Items[i].Value, Date = Items[i].Date };
                Point right = ConvertFromValuePoint(vp, false);

                // lefts holds each kept item's own point, where its circles go.
                lefts.Add(right);

                // rights holds where the text goes: the first item uses its own point, and later
                // ones take the current X with the Y of the entry just before it in Items, whether
                // or not that entry was kept.
                if (i == 0)
                {
                    rights.Add(right);
                }
                else
                {
                    ValuePoint vp2 = new ValuePoint() { Value = Items[i - 1].Value, Date = Items[i - 1].Date };
                    Point lastPt = ConvertFromValuePoint(vp2, false);
                    rights.Add(new Point(right.X, lastPt.Y));
                }
            }

            // Circles are shifted right by half the item spacing; the text points in rights are
            // not.
            double halfItemDistance = ItemXDistance / 2;
            Point pnt = new Point();
            for (int i = 0; i < lefts.Count; i++)
            {
                // New pens are made for each point from the same two brushes.
                DrawingPen pen = new DrawingPen(sellBgColor, 1);
                DrawingPen sellPen = new DrawingPen(noTransactionBgColor, 1);
                double itemX = PointSnapper.SnapValue(lefts[i].X);
                double itemY = PointSnapper.SnapValue(lefts[i].Y);
                pnt = new Point(itemX + halfItemDistance, itemY);
                // The 2 px solid dot is drawn first and the 4 px circle in noTransactionBgColor,
                // at 0.4 opacity, is painted over it.
                dc.DrawEllipse(sellBgColor, pen, pnt, 2, 2);
                dc.DrawEllipse(noTransactionBgColor, sellPen, pnt, 4, 4);
                // The text comes from trendTxtStyle, whose string is fixed when the field is
                // built, so every point shows the same text.
                dc.DrawText(trendTxtStyle, new Point(rights[i].X, rights[i].Y));
            }
        }

        /// <summary>
        /// 图形轨迹
        /// </summary>
        /// <param name="pnt">座标Y位置</param>
        /// <param name="red">是否红</param>
        /// <returns>图形轨迹</returns>
        private PathFigure GetFigure(Point pnt, bool red)
        {
            // Builds one arrow as a figure of five line segments; the figure is not marked closed,
            // but a fill still covers the area it encloses.
            PathFigure patLineGraph = new PathFigure();
            if (red)
            {
                // With red the tip is 2 px below pnt, a 6 px wide head ends 5 px lower, and a
                // narrow spike runs to 12 px below that base; e.g. pnt Y 100 gives tip 102, head
                // base 107, spike end 114.
                pnt.Y = pnt.Y + 2;
                patLineGraph.StartPoint = pnt;

                LineSegment left = new LineSegment
                {
                    Point = new Point(pnt.X + 3, pnt.Y + 5)
                };

                LineSegment top = new LineSegment
                {
                    Point = new Point(pnt.X + 1, pnt.Y + 5)
                };

                LineSegment centerBottom = new LineSegment
                {
                    Point = new Point(pnt.X, pnt.Y + 12)
                };

                LineSegment top2 = new LineSegment
                {
                    Point = new Point(pnt.X - 1, pnt.Y + 5)
                };

                LineSegment right = new LineSegment
                {
                    Point = new Point(pnt.X - 3, pnt.Y + 5)
                };

                patLineGraph.Segments.Add(left);
                patLineGraph.Segments.Add(top);
                patLineGraph.Segments.Add(centerBottom);
                patLineGraph.Segments.Add(top2);
                patLineGraph.Segments.Add(right);
            }
            else
            {
                // Otherwise the shape is mirrored upward, with the tip 20 px below pnt and the
                // head and spike rising from it; e.g. pnt Y 80 gives tip 100, head base 95, spike
                // end 88.
                pnt.Y = pnt.Y + 20;
                patLineGraph.StartPoint = pnt;

                LineSegment left = new LineSegment
                {
                    Point = new Point(pnt.X + 3, pnt.Y - 5)
                };

                LineSegment top = new LineSegment
                {
                    Point = new Point(pnt.X + 1, pnt.Y - 5)
                };

                LineSegment centerBottom = new LineSegment
                {
                    Point = new Point(pnt.X, pnt.Y - 12)
                };

                LineSegment top2 = new LineSegment
                {
                    Point = new Point(pnt.X - 1, pnt.Y - 5)
                };

                LineSegment right = new LineSegment
                {
                    Point = new Point(pnt.X - 3, pnt.Y - 5)
                };

                patLineGraph.Segments.Add(left);
                patLineGraph.Segments.Add(top);
                patLineGraph.Segments.Add(centerBottom);
                patLineGraph.Segments.Add(top2);
                patLineGraph.Segments.Add(right);
            }

            return patLineGraph;
        }
    }
}
