/*
 * Draws formula-generated values as a connected polyline. Consecutive valid computed points, whose
 * chart items exist and are not empty, are joined by segments. Each vertex is shifted right by
 * half an item width. A null or empty item breaks the line, and the next usable point starts a new
 * run. All segments go into one frozen GeometryGroup stroked with Pen and never filled. drawPoints
 * index i corresponds to Items index i + iStartPosition.
 */
using System.Linq;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using LANBENOR.Model;
using LANBENOR.ChartControls.Drawing;

namespace LANBENOR.ChartControls
{
    /// <summary>
    /// 线段,公式生成
    /// </summary>
    public class DrawSegmentLineCollection : BaseFormulaDrawCollection
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DrawSegmentLineCollection" /> class.
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <param name="items">The items.</param>
        /// <param name="pen">The pen.</param>
        /// <param name="fill">The fill.</param>
        /// <param name="drawExtraData">The draw extra data.</param>
        /// <param name="drawParameters">The draw parameters.</param>
        /// <param name="settings">The settings.</param>
        /// <param name="multiType">The multi type.</param>
        /// <param name="isItemDynamic">if set to <c>true</c> [is item dynamic].</param>
        /// <param name="priceFormat">The price format.</param>
        public DrawSegmentLineCollection(CollectionId id, IEnumerable<StockItem> items, IPen pen, Brush fill, Dictionary<string, List<StockItem>> drawExtraData, Dictionary<EnumFDrawParameter, object> drawParameters, SymmetricSettingBase settings, E_MULTI_DAY_TIME multiType, bool isItemDynamic = true, string priceFormat = "F2")
            : base(id, items, pen, fill, drawExtraData, drawParameters, settings, multiType, isItemDynamic, priceFormat)
        {
        }

        #region 更改

        /// <summary>
        /// 更改绘图数据
        /// </summary>
        /// <param name="drawExtraData">人工计算数据.</param>
        public override void UpdateFormulaData(Dictionary<string, List<StockItem>> drawExtraData, Dictionary<EnumFDrawParameter, object> drawParameters)
        {
            base.UpdateFormulaData(drawExtraData, drawParameters);
        }

        #endregion 更改

        #region 绘图

        /// <summary>
        /// 绘图
        /// </summary>
        /// <param name="dc">The dc.</param>
        public override void Draw(IDrawingContext dc)
        {
            // Without computed points there is nothing to draw.
            if (this.drawPoints == null || !this.drawPoints.Any())
            {
                return;
            }

            this.DrawIndLine(dc);
        }

        /// <summary>
        /// 画指标线
        /// </summary>
        /// <param name="d">The d.</param>
        private void DrawIndLine(IDrawingContext d)
        {
            // Half an item width puts each vertex at the middle of its item slot.
            var itemXDistance = this.ItemXDistance / 2;

            // Skips leading invalid points, so start lands on the first valid index, or past the
            // end when there is none.
            var start = -1;
            do
            {
                start++;
            } while (start < this.drawPoints.Length && !IsPointValid(this.drawPoints[start]));

            GeometryGroup geom = new GeometryGroup();
            // An X of −1 marks that no start point is pending; the first usable point fills it,
            // and later points draw from it.
            Point startPos = new Point(-1, -1);
            Point endPos = new Point(-1, -1);

            for (var i = start; i < this.drawPoints.Length; i++)
            {
                // Points failing IsPointValid are skipped without resetting startPos, so the
                // segment joins the points on either side of them.
                if (IsPointValid(this.drawPoints[i]) && i + this.iStartPosition >= 0)
                {
                    var xpos = this.drawPoints[i].X;
                    var ypos = this.drawPoints[i].Y;

                    if (i + this.iStartPosition > this.Items.Count - 1)
                    {
                        // Past the last item every later point is out of the data, so the loop
                        // stops.
                        break;
                    }

                    var curItem = this.Items[i + this.iStartPosition] as StockItem;

                    // A null or empty item clears the pending start, which breaks the line at that
                    // item.
                    if (curItem == null || curItem.IsEmptyItem)
                    {
                        startPos = new Point(-1, -1);
                        continue;
                    }

                    // X is snapped after the half-width shift, while Y is used as computed.
                    var curX = PointSnapper.SnapValue((xpos + itemXDistance));

                    if (startPos.X == -1)
                    {
                        startPos.X = curX;
                        startPos.Y = ypos;
                    }
                    else
                    {
                        endPos.X = curX;
                        endPos.Y = ypos;

                        // Equal Y values get a one-unit offset, and endPos becomes the next start.
                        // Y values 50, 50, 50 therefore give segments from 50 to 51, then from 51
                        // to 50.
                        if (startPos.Y == endPos.Y)
                        {
                            endPos.Y = endPos.Y + 1;
                        }

                        var gline = new LineGeometry()
                                    {
                                        StartPoint = startPos,
                                        EndPoint = endPos
                                    };

                        gline.Freeze();
                        geom.Children.Add(gline);
                        // The end of this segment becomes the start of the next, keeping the run
                        // continuous.
                        startPos = endPos;
                    }
                }
            }

            geom.Freeze();

            // The null brush means segments are stroked with Pen only.
            d.DrawGeometry(null, this.Pen, geom);
        }

        #endregion 绘图
    }
}
