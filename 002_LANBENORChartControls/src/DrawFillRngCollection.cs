/*
 * Fills the band between the collection's own item values and a second series, and colours each
 * stretch by a brush index read from a third series. UpdateFormulaData must run first. It stores
 * the second series from the first entry of the extra data, the index series from the FillData
 * parameter and the brush list from ChartBrushCollection. All three are read at the same absolute
 * bar position as Items. FindMaxAndMinIndex and the Get methods span both series,
 * CalculateCollectionPoints turns both into screen Y values, and Draw walks those points,
 * splitting the band into polygons at each crossing and grouping them by brush.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;

using LANBENOR.ChartControls.ToolsBar;
using LANBENOR.ChartControls.Drawing;

using LANBENOR.Model;
using LANBENOR.FormulaEngine;

namespace LANBENOR.ChartControls
{
    /// <summary>
    /// For each bar, one edge of the band comes from aCollectedPoints[i].Y (Items) and the other
    /// from verticalLines[i].YLow (m_Y1Data); the two edges swap order wherever the series cross.
    /// </summary>
    public class DrawFillRngCollection : BaseFormulaDrawCollection
    {
        /// <summary>
        /// Brush list indexed by the values of m_Y2Data. Draw builds one geometry group per entry
        /// and paints group k with brush k.
        /// </summary>
        private List<Brush> m_BrushCollection;

        //Y1
        private List<StockItem> m_Y1Data;

        //Y2
        private List<StockItem> m_Y2Data;

        #region 构造函数

        public DrawFillRngCollection(CollectionId id, IEnumerable<StockItem> items, IPen pen, Brush fill, Dictionary<string, List<StockItem>> drawExtraData, Dictionary<EnumFDrawParameter, object> drawParameters, SymmetricSettingBase settings, E_MULTI_DAY_TIME multiType, bool isItemDynamic = true,string priceFormat= "F2")
                    : base(id, items, pen, fill, drawExtraData, drawParameters, settings, multiType, isItemDynamic, priceFormat)
        {

        }

        static Brush m_TransparentBrush = new SolidColorBrush(Colors.Transparent); 
        #endregion

        /// <summary>
        /// Only parameters present in the dictionaries replace the stored fields, so a call without
        /// FillData or ChartBrushCollection keeps the lists from the earlier call.
        /// </summary>
        public override void UpdateFormulaData(Dictionary<string, List<StockItem>> drawExtraData, Dictionary<EnumFDrawParameter, object> drawParameters)
        {
            base.UpdateFormulaData(drawExtraData, drawParameters);

            if (drawExtraData.Count > 0)
            {
                // The list under the first key, in the order the dictionary enumerates its keys,
                // becomes the second series; any other entries are not used by this class.
                m_Y1Data = drawExtraData[drawExtraData.Keys.FirstOrDefault()];
            }

            object objChartBrushCollection;
            if (drawParameters != null && drawParameters.TryGetValue(EnumFDrawParameter.ChartBrushCollection, out objChartBrushCollection))
            {
                m_BrushCollection = (List<Brush>)objChartBrushCollection;
            }

            object objY2Data;
            if (drawParameters != null && drawParameters.TryGetValue(EnumFDrawParameter.FillData, out objY2Data))
            {
                m_Y2Data = (List<StockItem>)objY2Data;
            }
        }

        protected override void FindMaxAndMinIndex()
        {
            if (IsEmpty) return;

            double fMaxValue = Double.MinValue;
            double fMinValue = Double.MaxValue;

            // Positions are stored relative to iStartPosition, so GetMaxValue and GetMinValue add
            // it back. Both series compete for the same extremes: if Items peaks at 12 but
            // m_Y1Data reaches 15 on another bar, iMaxPosition ends on the bar holding 15.
            for (int i = iStartPosition; i < iStartPosition + aCollectedPoints.Length; ++i)
            {
                // A negative index is skipped. One past the end of Items ends the scan, and the
                // positions found so far are kept.
                if(i < 0)
                {
                    continue;
                }
                if(i > Items.Count - 1)
                {
                    return;
                }

                var item = Items[i] as StockItem;
                // m_Y1Data is read at the same absolute index as Items, so it must be at least as
                // long as the visible part of Items.
                var item1 = m_Y1Data[i];

                if (ChartItemCollection.IsItemValid(item) && !item.IsEmptyItem)
                {
                    if (item.Value > fMaxValue)
                    {
                        iMaxPosition = i - iStartPosition;
                        fMaxValue = item.Value;
                    }

                    if (item.Value < fMinValue)
                    {
                        iMinPosition = i - iStartPosition;
                        fMinValue = item.Value;
                    }
                }

                if (ChartItemCollection.IsItemValid(item1) && !item1.IsEmptyItem)
                {
                    if (item1.Value > fMaxValue)
                    {
                        iMaxPosition = i - iStartPosition;
                        fMaxValue = item1.Value;
                    }

                    if (item1.Value < fMinValue)
                    {
                        iMinPosition = i - iStartPosition;
                        fMinValue = item1.Value;
                    }
                }
            }
        }

        /// <summary>
        /// Screen Y is measured down from the top of collectRect as ItemYDistance × (max − value) +
        /// Top. Example: max 20, value 15, ItemYDistance 4 and Top 10 give 30.
        /// </summary>
        public override void CalculateCollectionPoints()
        {
            double fMaxValue = 0.0;

            // A shared range in ChartMaxMinValue takes priority. Otherwise a master collection's
            // maximum keeps this series on the master's scale, and only a standalone collection
            // uses its own maximum.
            if (ChartMaxMinValue != null)
            {
                fMaxValue = ChartMaxMinValue.MaxValue;
            }
            else
            {
                if (masterCollection == null)
                {
                    fMaxValue = GetMaxValue();
                }
                else
                {
                    fMaxValue = masterCollection.GetMaxValue();
                }
            }

            for (int i = 0; i < aCollectedPoints.Length; i++)
            {
                 // Points before the first item are left unchanged. The loop returns at the end of
                 // Items, so later points also keep their old values.
                 if(i + iStartPosition >= 0)
                {
                    if (i + iStartPosition > Items.Count - 1)
                    {
                        return;
                    }

                    var item = Items[i + iStartPosition] as StockItem;
                    var item1 = m_Y1Data[i + iStartPosition];

                    if (ChartItemCollection.IsItemValid(item) && ChartItemCollection.IsItemValid(item1))
                    {
                        aCollectedPoints[i].Y = ItemYDistance * (fMaxValue - item.Value) + collectRect.Top;

                        verticalLines[i].YLow = ItemYDistance * (fMaxValue - item1.Value) + collectRect.Top;
                    }
                    else
                    {
                        // If either series is invalid at a bar, both edges are set to positive
                        // infinity, so a bar gets coordinates only when both of its values exist.
                        aCollectedPoints[i].Y = double.PositiveInfinity;
                        verticalLines[i].YLow = double.PositiveInfinity;
                    }
                }
            }
        }

        public override double GetMaxValue()
        {
            if (IsEmpty)
            {
                return 0.0;
            }

            // The max position may belong to either series, so the larger of the valid values at
            // that bar is returned.
            var item = Items[iStartPosition + iMaxPosition] as StockItem;
            var item1 = m_Y1Data[iStartPosition + iMaxPosition];
            if (!ChartItemCollection.IsItemValid(item1))
                return item.Value;
            if (!ChartItemCollection.IsItemValid(item))
                return item1.Value;
            return Math.Max(item.Value, item1.Value);
        }

        /// <summary>
        /// Works like GetMaxValue, but at iMinPosition and returning the smaller valid value. An
        /// empty collection gives 0.
        /// </summary>
        public override double GetMinValue()
        {
            if (IsEmpty)
            {
                return 0.0;
            }

            var item = Items[iStartPosition + iMinPosition] as StockItem;
            var item1 = m_Y1Data[iStartPosition + iMinPosition];
            if (!ChartItemCollection.IsItemValid(item1))
                return item.Value;
            if (!ChartItemCollection.IsItemValid(item))
                return item1.Value;
            return Math.Min(item.Value, item1.Value);
        }      

        /// <summary>
        /// Polygons are collected in two lists: triCollection1 holds points on the Items edge in
        /// bar order, and triCollection2 holds points on the m_Y1Data edge. Before a polygon is
        /// built, the second list is reversed so the outline runs forward along one edge and back
        /// along the other.
        /// </summary>
        public override void Draw(IDrawingContext dc)
        {
            if (aCollectedPoints == null || !aCollectedPoints.HasValues())
            {
                return;
            }

            // start out by skipping any of the NaN points and segments
            int i = -1;
            // Moves i to the first valid point. If no point is valid, the method returns without
            // drawing.
            do
            {
                i++;
                if (i == aCollectedPoints.Length)
                {
                    return;
                }
            } while (!IsPointValid(aCollectedPoints[i]));

            if (i >= aCollectedPoints.Length)
            {
                return;
            }

            IList<Point> triCollection1;
            IList<Point> triCollection2;

            Dictionary<int, GeometryGroup> dicGeometryGroup = new Dictionary<int, GeometryGroup>();
            // The keys run from 0 to the brush count minus one, so every non-negative brush index
            // taken from m_Y2Data must stay below that count.
            for (int k = 0; k < m_BrushCollection.Count; k++)
            {
                dicGeometryGroup.Add(k, new GeometryGroup());
            }

            Point p1, p2, p3;
            Point firstPointInTri1, firstPointInTri2;
            firstPointInTri1 = new Point();
            firstPointInTri2 = new Point();

            StockItem item2 = null;

            triCollection1 = new List<Point>();
            triCollection2 = new List<Point>();

            bool isFirstTri = true;

            double x2;

            // Points sit at the horizontal centre of each bar: X plus half the bar spacing,
            // snapped to the pixel grid.
            double offsetX = ItemXDistance / 2;

            GeometryGroup transparentGeometryGroup = new GeometryGroup();
            GeometryGroup lastGroup = null;

            for (; i < aCollectedPoints.Length; i++)
            {
                if (IsPointValid(aCollectedPoints[i]) && i + iStartPosition >= 0)
                {
                    if(i  + iStartPosition> Items.Count - 1)
                    {
                        break;
                    }
                    x2 = PointSnapper.SnapValue(aCollectedPoints[i].X + offsetX);

                    p1 = new Point(x2, aCollectedPoints[i].Y); //X, Y1
                    p2 = new Point(p1.X, verticalLines[i].YLow);  //X, Y2

                    var item = Items[i + iStartPosition] as StockItem;
                    var y1 = m_Y1Data[i + iStartPosition];
                    var y2 = m_Y2Data[i + iStartPosition];

                    if (item != null && y1 != null && y2 != null)
                    {
                        // Intersects the segment from the previous Items point to p1 with the
                        // segment from the previous m_Y1Data point to p2. Any result other than
                        // the default point (0,0) is treated as a crossing. On the first drawn
                        // bar, both previous points are still (0,0).
                        p3 = DrawSegLine.GetCrossPoint(p1, firstPointInTri1, p2, firstPointInTri2);

                        // 当序号为-1时,表示缺失了画笔颜色 
                        var brushIndex = item2 == null ? (int)y2.Value : (int)item2.Value;
                        // The stretch ending at bar i takes its brush from the previous bar's
                        // index value; only the first drawn bar uses its own value. Negative
                        // indices go to a group that is never passed to DrawGeometry, so that
                        // stretch stays unfilled.
                        var gGroup = brushIndex < 0 ? transparentGeometryGroup : dicGeometryGroup[brushIndex];

                        //If p3.X!=0 ,就意味着Y1与Y2在K线之间的某个点发生了交叉,这时就要把前后两个四边形进行分割.
                        if (!Point.Equals(new Point(), p3))
                        {
                            // The crossing closes the current polygon on both edges. After the
                            // reverse, triCollection2 runs from p3 back to the start of the
                            // stretch.
                            triCollection1.Add(p3);
                            triCollection2.Add(p3);
                            triCollection2 = triCollection2.Reverse().ToList();

                            //绘制第一根Item就直接绘制不需要分割. 
                            if (isFirstTri)
                            {
                                isFirstTri = false;

                                // The first polygon has no earlier crossing, so this overload
                                // starts at the far end of the second edge, steps to the first
                                // point of the first edge, and then outlines both lists.
                                ConvertToGeometry(dc, triCollection1, triCollection2, gGroup);
                            }
                            else
                            {
                                // Every later polygon starts at the previous crossing, which is
                                // the first point of triCollection1.
                                ConvertToGeometry(dc, triCollection1.FirstOrDefault(), triCollection1, triCollection2, gGroup);
                            }

                            //重置元素并继续分割
                            triCollection1.Clear();
                            triCollection2.Clear();

                            // The next polygon starts at the same crossing, so neighbouring
                            // polygons share that vertex while possibly using different brushes.
                            triCollection1.Add(p3);
                            triCollection2.Add(p3);
                        }

                        triCollection1.Add(p1);
                        triCollection2.Add(p2);

                        // At the last point, the open polygon is closed here and both lists are
                        // cleared, so the block after the loop does not add it a second time.
                        if (i == (aCollectedPoints.Length - 1))
                        {
                            triCollection2 = triCollection2.Reverse().ToList();

                            if (triCollection1.Count > 0 && triCollection2.Count > 0)
                            {
                                // Starts at the first point on the Items edge, runs along that
                                // edge, jumps to the first point of the reversed second edge and
                                // runs back along it. The closed figure then returns to the start.
                                ConvertToGradient(dc, triCollection1.FirstOrDefault(), triCollection1, triCollection2, gGroup);
                            }
                            triCollection1.Clear();
                            triCollection2.Clear();
                        }

                        // These points become the segment starts for the next crossing test, and
                        // the current index value becomes the brush source for the next stretch.
                        firstPointInTri1 = p1;
                        firstPointInTri2 = p2;
                        item2 = y2;
                        lastGroup = gGroup;
                    }
                }
            }

            // Closes a polygon left open when the loop broke at the end of Items or when the last
            // point was invalid. It uses the group of the last drawn bar.
            if (lastGroup != null && triCollection1.Count > 0 && triCollection2.Count > 0)
            {
                triCollection2 = triCollection2.Reverse().ToList();
                ConvertToGradient(dc, triCollection1.FirstOrDefault(), triCollection1, triCollection2, lastGroup);
            }

            // Groups are frozen and drawn in brush order with no pen, so only fills appear, and
            // later brushes cover earlier ones where shapes overlap.
            for (int j = 0; j < dicGeometryGroup.Count; j++)
            {
                dicGeometryGroup[j]?.Freeze();
                dc.DrawGeometry(m_BrushCollection[j], null, dicGeometryGroup[j]);
            }
        }

        /// <summary>
        /// Builds a closed, filled figure from firstPoint through collection1 and then collection2;
        /// firstPoint must hold a value.
        /// </summary>
        private void ConvertToGeometry(IDrawingContext d, Point? firstPoint, IList<Point> collection1, IList<Point> collection2, GeometryGroup gGroup)
        {
            var stGeometry = new StreamGeometry();
            using (var context = stGeometry.Open())
            {
                context.BeginFigure(firstPoint.Value, true, true);
                context.PolyLineTo(collection1, true, false);
                context.PolyLineTo(collection2, true, false);
            }

            stGeometry.Freeze();
            gGroup.Children.Add(stGeometry);
        }

        private void ConvertToGradient(IDrawingContext d, Point? firstPoint, IList<Point> collection1, IList<Point> collection2, GeometryGroup gGroup)
        {
            var stGeometry = new StreamGeometry();
            using (var context = stGeometry.Open())
            {
                context.BeginFigure(firstPoint.Value, true, true);
                context.PolyLineTo(collection1, true, false);
                context.LineTo(collection2.FirstOrDefault(), true, false);
                context.PolyLineTo(collection2, true, false);
            }

            stGeometry.Freeze();

            gGroup.Children.Add(stGeometry);
        }


        /// <summary>
        /// Starts at the last point of collection2 and draws a line to the first point of
        /// collection1. With the second list reversed, the outline therefore begins where the
        /// stretch began on the second edge.
        /// </summary>
        private void ConvertToGeometry(IDrawingContext d, IList<Point> collection1, IList<Point> collection2, GeometryGroup gGroup)
        {
            var stGeometry = new StreamGeometry();
            using (var context = stGeometry.Open())
            {
                var firstPoint = collection1.FirstOrDefault();
                var lastPoint = collection2.LastOrDefault();

                context.BeginFigure(lastPoint, true, true);
                context.LineTo(firstPoint, true, false);
                context.PolyLineTo(collection1, true, false);
                context.PolyLineTo(collection2, true, false);
            }

            stGeometry.Freeze();
            gGroup.Children.Add(stGeometry);
        }
    }
}
