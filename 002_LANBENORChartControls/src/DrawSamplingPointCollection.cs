/*
 * Draws formula-generated sampling points as small dots. Each valid computed point whose chart
 * item exists and is not empty becomes a radius-1 circle, shifted right by half an item width. All
 * circles go into one frozen GeometryGroup drawn with a single call. The group is filled with Fill
 * when a fill was given at construction and only outlined otherwise. drawPoints index i
 * corresponds to Items index i + iStartPosition.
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
    /// 采样点，公式生成图形，默认线宽为1，固定方向
    /// </summary>
    public class DrawSamplingPointCollection : BaseFormulaDrawCollection
    {
        /// <summary>
        /// True means circles are outlined with Pen but not filled; set from the fill passed to the
        /// constructor.
        /// </summary>
        private bool _hollow = true;

        /// <summary>
        /// Initializes a new instance of the <see cref="DrawSamplingPointCollection"/> class.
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
        public DrawSamplingPointCollection(CollectionId id, IEnumerable<StockItem> items, IPen pen, Brush fill, Dictionary<string, List<StockItem>> drawExtraData, Dictionary<EnumFDrawParameter, object> drawParameters, SymmetricSettingBase settings, E_MULTI_DAY_TIME multiType, bool isItemDynamic = true, string priceFormat = "F2")
            : base(id, items, pen, fill, drawExtraData, drawParameters, settings, multiType, isItemDynamic, priceFormat)
        {
            // A null fill makes the dots hollow, and any non-null fill makes them solid.
            this._hollow = fill != null ? false : true;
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

            this.DrawSamplingPoint(dc);
        }

        /// <summary>
        /// 采样点绘图
        /// </summary>
        /// <param name="d">The d.</param>
        private void DrawSamplingPoint(IDrawingContext d)
        {
            // Half of one item's width, so each dot sits at the horizontal middle of its item
            // slot.
            var itemXDistance = this.ItemXDistance / 2;//采样点为单根K线宽度的一半

            var start = -1;
            // Skips leading invalid points, so start ends at the first valid index. When no point
            // is valid, start reaches drawPoints.Length and an empty group is drawn.
            do
            {
                start++;

            } while (start < this.drawPoints.Length && !IsPointValid(this.drawPoints[start]));

            var geom = new GeometryGroup();
            for (var i = start; i < this.drawPoints.Length; i++)
            {
                // Points that map to a negative item index are skipped. Once the index passes the
                // last item, the loop stops because every later point is past the data too.
                if (IsPointValid(this.drawPoints[i]) && i + this.iStartPosition >= 0)
                {
                    var xpos = this.drawPoints[i].X;
                    var ypos = this.drawPoints[i].Y;

                    if (i + this.iStartPosition > this.Items.Count - 1)
                    {
                        break;
                    }

                    var item = this.Items[i + this.iStartPosition] as StockItem;
                    // A null or empty item gets no dot but does not end the loop.
                    if (item == null || item.IsEmptyItem)
                    {
                        continue;
                    }

                    // Example: X 40 with ItemXDistance 8 gives a centre at 44 before snapping. Y
                    // is snapped as well.
                    var x = PointSnapper.SnapValue((xpos + itemXDistance));
                    var point = new Point() { X = x, Y = PointSnapper.SnapValue(ypos) };
                    var pie = new EllipseGeometry(point, 1, 1);//采样点半径这里设置为1
                    // Frozen geometries can no longer be modified, so the group holds fixed
                    // circles.
                    pie.Freeze();
                    geom.Children.Add(pie);
                }
            }

            geom.Freeze();
            if (this._hollow)
            {
                d.DrawGeometry(null, this.Pen, geom);
            }
            else
            {
                // Solid dots use Fill for the interior and Pen for the edge.
                d.DrawGeometry(this.Fill, this.Pen, geom);
            }
        }

        #endregion 绘图
    }
}
