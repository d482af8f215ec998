/*
 * Draws a line series whose segments are coloured by a comparison, using two pens built from
 * shared static brushes. Each segment joins two consecutive non-null items placed with
 * ConvertFromValuePoint, and diffType decides whether it joins the up or down geometry group. Mode
 * decides which pen strokes each group. Every item in Items is used, not only the visible range,
 * and nothing is drawn until arrPoints is set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using LANBENOR.ChartControls.Drawing;
using LANBENOR.Model;

namespace LANBENOR.ChartControls
{
    public class RedGreenLine : ChartItemCollection
    {

        /// <summary>
        /// Built from the static brushes below; static fields are set before any instance exists,
        /// so upColor and downColor are ready here.
        /// </summary>
        private IPen upPen = DrawingObjectFactory.CreatePen(upColor, 1);
        private IPen downPen = DrawingObjectFactory.CreatePen(downColor, 1);

        DrawLineMode mode;

        /// <summary>
        /// Only DrawLineMode.Line changes drawing, by swapping the pens between the two groups.
        /// </summary>
        public DrawLineMode Mode
        {
            get { return mode; }
            set { mode = value; }
        }
        int diffType = 0;//1代表对比上一个，0代表和0比
        public RedGreenLine(CollectionId id, IEnumerable<ChartItem> items, IPen pen, Brush fill, DrawLineMode mode, int diffType, bool isItemConnected = true, bool isItemDynamic = false)
         : base(id, items, pen, fill, isItemConnected, isItemDynamic)
        {
            Mode = mode;
            this.diffType = diffType;
        }
        public static SolidColorBrush upColor = new SolidColorBrush((Color)(ColorConverter.ConvertFromString("#FFF8D3D3")));
        public static SolidColorBrush downColor = new SolidColorBrush((Color)(ColorConverter.ConvertFromString("#FFB9FFFC")));
        public override void Draw(IDrawingContext dc)
        {

            if (arrPoints != null)
            {
                if (Items?.Count > 0)
                {
                    // Null entries are removed first, so a null item does not break the pairing of
                    // its neighbours.
                    List<ChartItem> items = Items.Where(t => !(t is null)).ToList();
                    if (items != null && items.Count() <= 0)
                        return;
                    ChartItem baseItem, item;
                    double offset = ItemXDistance / 2;


                    GeometryGroup upGeometryGroup = new GeometryGroup();
                    GeometryGroup downGeometryGroup = new GeometryGroup();
                    for (var i = 0; i < items.Count - 1; i++)
                    {
                        item = items[i];
                        // item is the earlier point and baseItem the next one; a pair is skipped
                        // when either is empty or unpermissioned.
                        baseItem = items[i + 1];
                        if (item != null && !(item.IsEmptyItem) && !(item.IsUnPermission) && baseItem != null && !(baseItem.IsUnPermission) && !(baseItem.IsEmptyItem) && item != null && baseItem != null)
                        {
                            GeometryGroup gGroup = null;
                            ValuePoint valAlpha = new ValuePoint() { Value = item.Value, Date = item.Date };
                            Point vAlpha = ConvertFromValuePoint(valAlpha);
                            Point pAlpha = new Point(PointSnapper.SnapValue(vAlpha.X + offset), PointSnapper.SnapValue(vAlpha.Y));
                            ValuePoint baseVal = new ValuePoint() { Value = baseItem.Value, Date = baseItem.Date };
                            Point baseVAlpha = ConvertFromValuePoint(baseVal);
                            Point baseP = new Point(PointSnapper.SnapValue(baseVAlpha.X + offset), PointSnapper.SnapValue(baseVAlpha.Y));
                            // diffType 0 judges the sign of the later value: -0.2 goes down, while
                            // 0 and above go up. diffType 1 judges the change: 5 then 6 goes up,
                            // and 5 then 5 or lower goes down. Only 0 and 1 select a group.
                            if (diffType == 0)
                            {
                                if (baseItem.Value < 0)
                                {
                                    gGroup = downGeometryGroup;
                                }
                                else
                                {
                                    gGroup = upGeometryGroup;
                                }
                            }
                            else if (diffType == 1)
                            {
                                if ((baseItem.Value - item.Value) > 0)
                                {
                                    gGroup = upGeometryGroup;
                                }
                                else
                                {
                                    gGroup = downGeometryGroup;
                                }
                            }
                            LineGeometry line = new LineGeometry(pAlpha, baseP);
                            line.Freeze();
                            gGroup.Children.Add(line);
                        }
                    }
                    upGeometryGroup.Freeze();
                    downGeometryGroup.Freeze();
                    // In Line mode the up group takes downPen and the down group takes upPen; any
                    // other mode keeps them matched.
                    if (mode == DrawLineMode.Line)
                    {
                        dc.DrawGeometry(null, downPen, upGeometryGroup);
                        dc.DrawGeometry(null, upPen, downGeometryGroup);
                    }
                    else
                    {
                        dc.DrawGeometry(null, upPen, upGeometryGroup);
                        dc.DrawGeometry(null, downPen, downGeometryGroup);
                    }
                }
            }
        }
    }
}
