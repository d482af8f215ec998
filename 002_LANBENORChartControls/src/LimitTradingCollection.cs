/*
 * Draws only the items that closed on a price limit: an item whose Value is within 1e-7 of its
 * MaxLimit counts as up, one within 1e-7 of its MinLimit counts as down, and every other item is
 * left blank. Draw picks the form from the slot width. Linear style goes to the base drawing, a
 * very narrow slot goes to DrawLinear, and otherwise each limit item becomes a candle of two wicks
 * and a body. Both paths read points and verticalLines by the same screen index and reach Items by
 * adding iStartPosition. Geometry is gathered into up and down groups, frozen, and drawn with one
 * call per group.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using LANBENOR.ChartControls.Drawing;
using LANBENOR.Model;

namespace LANBENOR.ChartControls
{
    public class LimitTradingCollection : StockItemCollection
    {
        #region Constructors

        /// <summary>
        /// Everything is passed to the base; penRaise and penFall are also stored in RaisePen and
        /// FallPen.
        /// </summary>
        public LimitTradingCollection(CollectionId id, IEnumerable<Model.StockItem> items,
             IPen penRaise, IPen penFall, Brush fill,
             bool isItemDynamic = true,
             StockItemStyle itemStyle = StockItemStyle.Candle)
            : base(id, items, penRaise, penFall, fill, isItemDynamic, itemStyle)
        {
            RaisePen = penRaise;
            FallPen = penFall;
        }
        #endregion

        #region Draw
        /// <summary>Draws the candles</summary>
        /// <param name="dc">The context to draw on</param>		
        public override void Draw(LANBENOR.ChartControls.Drawing.IDrawingContext dc)
        {
            // With no computed screen points there is nothing to draw.
            if (null == points || !points.NotEmpty())
                return;
            if (ItemStyle == StockItemStyle.Linear)
            {
                base.Draw(dc);
                return;
            }

            // x is an item's left edge, and adding half the slot width gives the centre where the
            // wicks sit. For example, ItemXDistance 0.6 and ItemXSpan 0.2 give 0.3 + 0.2 = 0.5,
            // which is below 1, so the thin line form is used.
            double halfDistance = ItemXDistance / 2;
            if (halfDistance + ItemXSpan < 1)
            {
                DrawLinear(dc);
                return;
            }

            // Starting at -1 lets the do-while's first increment test index 0. Counter ends at the
            // first valid point, or at points.Length when there is none; then the loop below never
            // runs and only empty groups are drawn.
            int counter = -1;

            do
            {
                counter++;
            } while (counter < points.Length && !IsPointValid(points[counter]));

            // Lines and bodies are split by direction so that each of the four groups needs a
            // single DrawGeometry with its own pen.
            GeometryGroup lineRaisedGeoWin = new GeometryGroup();
            GeometryGroup lineFallGeoWin = new GeometryGroup();

            GeometryGroup rectRaiseGeoWin = new GeometryGroup();
            GeometryGroup rectFallGeoWin = new GeometryGroup();

            // The two points are reused as the ends of every segment; Point is a value type, so
            // each geometry keeps its own copy when the points are later changed.
            Point worker1 = new Point();
            Point worker2 = new Point();

            StockItem prev;

            for (; counter < points.Length; counter++)
            {
                if (IsPointValid(points[counter]))
                {
                    double x = points[counter].X;

                    double y = points[counter].Y;

                    double yHigh = verticalLines[counter].YHigh;
                    double yLow = verticalLines[counter].YLow;
                    double yOpen = verticalLines[counter].YOpen;

                    // The item index is the screen index plus iStartPosition; the loop stops once
                    // the visible points run past the end of Items.
                    if (counter + iStartPosition > this.Items.Count - 1)
                        break;
                    prev = this.Items[counter + iStartPosition] as StockItem;
                    if (prev != null && !prev.IsEmptyItem)
                    {
                        // Items on neither limit are skipped entirely, so they draw nothing.
                        if ((Math.Abs(prev.Value - prev.MaxLimit) < 0.0000001) || (Math.Abs(prev.Value - prev.MinLimit) < 0.0000001))
                        {
                            bool upTrading = false; ;
                            if ((Math.Abs(prev.Value - prev.MaxLimit) < 0.0000001))
                            {
                                upTrading = true;
                            }
                            else if ((Math.Abs(prev.Value - prev.MinLimit ) < 0.0000001))
                            {
                                upTrading = false;
                            }
                            else
                            {
                                continue;
                            }

                            GeometryGroup geoWin = null;

                            GeometryGroup rectGeoWin = null;

                            double worker = PointSnapper.SnapValue(x + halfDistance);
                            // A slot at least 3 wide gets a full candle; a narrower one gets a
                            // single high-to-low line.
                            if (ItemXDistance >= 3)
                            {
                                // The upper wick runs from the high to the top of the body. For an
                                // up-limit item the body top is y, for a down-limit item it is
                                // yOpen, and worker3 holds the other edge.
                                worker2.X = worker1.X = worker;
                                worker1.Y = PointSnapper.SnapValue(yHigh);
                                double worker3 = 0;

                                if (upTrading == true)
                                {
                                    worker2.Y = PointSnapper.SnapValue(y);
                                    geoWin = lineRaisedGeoWin;
                                    rectGeoWin = rectRaiseGeoWin;
                                    worker3 = PointSnapper.SnapValue((yOpen));
                                }
                                else
                                {
                                    worker2.Y = PointSnapper.SnapValue((yOpen));
                                    geoWin = lineFallGeoWin;
                                    rectGeoWin = rectFallGeoWin;
                                    worker3 = PointSnapper.SnapValue(y);
                                }

                                // No upper wick is added when the high snaps to the body top.
                                if (worker1.Y != worker2.Y)
                                {
                                    LineGeometry lineGeo = new LineGeometry
                                    {
                                        StartPoint = worker1,
                                        EndPoint = worker2,
                                    };
                                    lineGeo.Freeze();
                                    geoWin.Children.Add(lineGeo);
                                }

                                // The body spans from the left edge to one unit short of the next
                                // slot's snapped left edge, which leaves a gap between neighbours.
                                // With x at 10 and a slot of 6, it ends at the snapped 16 minus 1.
                                worker1.X = PointSnapper.SnapValue(x);
                                worker1.Y = worker2.Y;

                                worker2.X = PointSnapper.SnapValue(x + ItemXDistance) - 1;
                                worker2.Y = worker3;

                                // A body whose two edges share a y is drawn as a horizontal line
                                // in the line group, because a zero-height rectangle would have no
                                // area to fill.
                                if (worker1.Y == worker2.Y)
                                {
                                    LineGeometry connectGeo = new LineGeometry
                                    {
                                        StartPoint = worker1,
                                        EndPoint = worker2,
                                    };
                                    connectGeo.Freeze();
                                    geoWin.Children.Add(connectGeo);
                                }
                                else
                                {
                                    RectangleGeometry pRectGeo = new RectangleGeometry
                                    {
                                        Rect = new Rect(worker1, worker2),
                                    };
                                    pRectGeo.Freeze();
                                    rectGeoWin.Children.Add(pRectGeo);
                                }

                                // The lower wick runs from the body's other edge down to the low,
                                // at the same centre x as the upper wick.
                                worker2.X = worker1.X = worker;
                                worker1.Y = worker3;

                                worker2.Y = PointSnapper.SnapValue(yLow);

                                if (worker1.Y != worker2.Y)
                                {
                                    LineGeometry lineGeo = new LineGeometry
                                    {
                                        StartPoint = worker1,
                                        EndPoint = worker2,
                                    };
                                    lineGeo.Freeze();
                                    geoWin.Children.Add(lineGeo);
                                }
                            }
                            else
                            {
                                if (upTrading == true)
                                {
                                    geoWin = lineRaisedGeoWin;
                                }
                                else
                                {
                                    geoWin = lineFallGeoWin;
                                }

                                // In the narrow form, the direction picks only the line group, and
                                // the item is one vertical line at the slot centre.
                                worker2.X = worker1.X = worker;

                                worker1.Y = PointSnapper.SnapValue(yHigh);
                                worker2.Y = PointSnapper.SnapValue(yLow);

                                // When the high and low snap to the same y, the end is moved down
                                // by 1 so the line still has length.
                                if (worker1.Y == worker2.Y)
                                {
                                    worker2.Y += 1;
                                }

                                LineGeometry lineGeo = new LineGeometry
                                {
                                    StartPoint = worker1,
                                    EndPoint = worker2,
                                };
                                lineGeo.Freeze();
                                geoWin.Children.Add(lineGeo);
                            }
                        }
                    }
                }
            }

            // Every child was frozen as it was added, which lets each group be frozen here before
            // it is handed to the context.
            lineRaisedGeoWin.Freeze();
            lineFallGeoWin.Freeze();
            rectRaiseGeoWin.Freeze();
            rectFallGeoWin.Freeze();

            // Lines are stroked with no fill; bodies are filled with their own pen's brush and
            // outlined by the same pen.
            dc.DrawGeometry(null, lineRaisePen, lineRaisedGeoWin);
            dc.DrawGeometry(null, lineFallPen, lineFallGeoWin);
            dc.DrawGeometry(rectRaisePen.Brush, rectRaisePen, rectRaiseGeoWin);
            dc.DrawGeometry(rectFallPen.Brush, rectFallPen, rectFallGeoWin);
        }

        /// <summary>
        /// Fallback for slots too narrow for candles: each limit item becomes one vertical
        /// high-to-low line at its slot centre, coloured by direction, with no bodies.
        /// </summary>
        private void DrawLinear(LANBENOR.ChartControls.Drawing.IDrawingContext dc)
        {
            // Skips leading invalid points in the same way as Draw.
            int counter = -1;

            do
            {
                counter++;
            } while (counter < points.Length && !IsPointValid(points[counter]));


            GeometryGroup lineRaisedGeoWin = new GeometryGroup();
            GeometryGroup lineFallGeoWin = new GeometryGroup();


            // Start and end hold the previous limit day's line; each is emitted one step late,
            // once a later limit day is reached or the loop ends.
            Point startPoint = new Point(double.PositiveInfinity, double.PositiveInfinity);
            Point endPoint = new Point(double.PositiveInfinity, double.PositiveInfinity);

            // dlength is half a slot, so every line sits at the slot centre.
            double dlength = ItemXDistance / 2;
            bool lastUpTrading = false;

            StockItem prev;

            for (; counter < points.Length; counter++)
            {
                if (IsPointValid(points[counter]))
                {
                    double x = points[counter].X;

                    double y = points[counter].Y;

                    double yHigh = verticalLines[counter].YHigh;
                    double yLow = verticalLines[counter].YLow;
                    double yOpen = verticalLines[counter].YOpen;
                    // Applies the same Items bound as Draw, so a screen point past the end of
                    // Items ends the pass.
                    if (counter + iStartPosition > this.Items.Count - 1)
                        break;
                    prev = this.Items[counter + iStartPosition] as StockItem;
                    if (prev != null && !prev.IsEmptyItem)
                    {
                        if ((Math.Abs(prev.Value - prev.MaxLimit) < 0.0000001) || (Math.Abs(prev.Value - prev.MinLimit) < 0.0000001))
                        {
                            GeometryGroup geoWin = null;

                            double worker = PointSnapper.SnapValue(x + dlength);

                            // Until a first limit day is stored there is no earlier line, so
                            // nothing is emitted.
                            if (!double.IsPositiveInfinity(startPoint.X))
                            {
                                // A stored line whose high and low snapped to the same y is
                                // lengthened by 1 so it stays visible.
                                if (startPoint.Y == endPoint.Y)
                                    endPoint.Y += 1;

                                // Colour is taken from the stored limit day whose line is drawn
                                // here.
                                if (lastUpTrading == true)
                                {
                                    geoWin = lineRaisedGeoWin;
                                }
                                else
                                {
                                    geoWin = lineFallGeoWin;
                                }

                                LineGeometry connectGeo = new LineGeometry
                                {
                                    StartPoint = startPoint,
                                    EndPoint = endPoint,
                                };
                                connectGeo.Freeze();
                                geoWin.Children.Add(connectGeo);
                            }

                            // This limit day's line is stored rather than drawn: x at the centre,
                            // from high to low.
                            endPoint.X = startPoint.X = worker;

                            startPoint.Y = PointSnapper.SnapValue(yHigh);
                            endPoint.Y = PointSnapper.SnapValue(yLow);
                            // Direction is recorded after the earlier line has been emitted, so
                            // that line keeps its own colour; any item not at MaxLimit counts as
                            // down.
                            lastUpTrading = Math.Abs(prev.Value - prev.MaxLimit) < 0.0000001;
                        }
                    }
                }
            }

            // The last stored line has no later limit day to flush it, so it is emitted here,
            // lengthened by 1 when flat.
            if (!double.IsPositiveInfinity(startPoint.X))
            {
                if (startPoint.Y == endPoint.Y)
                    endPoint.Y += 1;

                LineGeometry lastGeo = new LineGeometry
                {
                    StartPoint = startPoint,
                    EndPoint = endPoint,
                };
                lastGeo.Freeze();
                (lastUpTrading ? lineRaisedGeoWin : lineFallGeoWin).Children.Add(lastGeo);
            }

            lineRaisedGeoWin.Freeze();
            lineFallGeoWin.Freeze();

            dc.DrawGeometry(null, lineRaisePen, lineRaisedGeoWin);
            dc.DrawGeometry(null, lineFallPen, lineFallGeoWin);
        }

        #endregion
    }
}
