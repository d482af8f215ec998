/*
 * Draws a series as one-pixel segments between consecutive items, from the first visible item to
 * the item dated like LastItem, and puts short text labels on some points. Each segment goes into
 * one of two geometry groups according to its end item's IsRaise flag. Screen positions come from
 * the base class's ConvertFromValuePoint, and nothing is drawn until arrPoints is set.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using LANBENOR.ChartControls.Drawing;
using LANBENOR.Model;

namespace LANBENOR.ChartControls
{
    public class QianKunBoCollection : ChartItemCollection
    {

        /// <summary>
        /// Instance initialisers can use upColor and downColor although they are declared below,
        /// because static fields are set before any instance is built.
        /// </summary>
        private IPen upPen = DrawingObjectFactory.CreatePen(upColor, 1);
        private IPen downPen = DrawingObjectFactory.CreatePen(downColor, 1);
        /// <summary>
        /// Label text for positive values, shown below the point; txtBlueB is the label for zero or
        /// negative values.
        /// </summary>
        private ITextFormat txtRedA = DrawingObjectFactory.CreateTextFormat("60", FlowDirection.LeftToRight, new FontFamily("古奇雅舒朗一号"), FontStyles.Normal, FontWeights.Bold, FontStretches.Normal, 12, new SolidColorBrush((Color)(ColorConverter.ConvertFromString("#FFF8D3D3"))));

        private ITextFormat txtBlueB = DrawingObjectFactory.CreateTextFormat("40", FlowDirection.LeftToRight, new FontFamily("古奇雅舒朗一号"), FontStyles.Normal, FontWeights.Bold, FontStretches.Normal, 12, new SolidColorBrush((Color)(ColorConverter.ConvertFromString("#FFB9FFFC"))));

        public QianKunBoCollection(CollectionId id, IEnumerable<ChartItem> items, IPen pen, Brush fill, bool isItemConnected = true, bool isItemDynamic = false, TradePoint pointType = TradePoint.买, bool isNeedUp = true, bool isNeedDown = true, TradePointType drawType = TradePointType.ALL)
        : base(id, items, pen, fill, isItemConnected, isItemDynamic)
        {

        }
        public static SolidColorBrush upColor = new SolidColorBrush((Color)(ColorConverter.ConvertFromString("#FFF8D3D3")));
        public static SolidColorBrush downColor = new SolidColorBrush((Color)(ColorConverter.ConvertFromString("#FFB9FFFC")));
        public override void Draw(IDrawingContext dc)
        {
            DrawPolyline(dc);
        }
        private void DrawPolyline(IDrawingContext d)
        {
            if (Items?.Count > 0)
            {
                if (arrPoints == null)
                {
                    return;
                }
                #region Fold

                // This finds the first item whose date equals LastItem's date, and nothing is
                // drawn without a match. The slice runs from iStartPosition to that index
                // inclusive, so start 10 and index 14 give Take(5), items 10 to 14. An index
                // before the start gives an empty slice.
                int itemIndex = Items.FindIndex(IsTheLastItem);
                if (itemIndex < 0)
                {
                    return;
                }
                List<ChartItem> list = Items.Skip(iStartPosition).Take(itemIndex - iStartPosition + 1)
               .ToList();
                // Moves each x right by half the item spacing, so a spacing of 8 adds 4 before
                // snapping.
                double offset = ItemXDistance / 2;

                GeometryGroup upGeometryGroup = new GeometryGroup();
                GeometryGroup downGeometryGroup = new GeometryGroup();
                List<double> dtest = new List<double>();
                List<Point> pttest = new List<Point>();
                for (var i = 0; i < list.Count - 1; i++)
                {
                    ChartItem item1 = list[i];
                    ChartItem item2 = list[i + 1];
                    // A null neighbour drops the whole step, so neither the segment nor item1's
                    // label is produced.
                    if(item1==null || item2==null)
                    {
                        continue;
                    }
                    GeometryGroup gg = null;
                    ValuePoint valAlpha = new ValuePoint() { Value = item1.Value, Date = item1.Date };
                    Point v1pos1 = ConvertFromValuePoint(valAlpha);
                    Point pAlpha = new Point(PointSnapper.SnapValue(v1pos1.X + offset), PointSnapper.SnapValue(v1pos1.Y));
                    ValuePoint val2 = new ValuePoint() { Value = item2.Value, Date = item2.Date };
                    Point v1pos2 = ConvertFromValuePoint(val2);
                    Point p2 = new Point(PointSnapper.SnapValue(v1pos2.X + offset), PointSnapper.SnapValue(v1pos2.Y));

                    // The end item decides the group: IsRaise true goes to downGeometryGroup,
                    // anything else to upGeometryGroup.
                    if (item2.IsRaise == true)
                    {
                        gg = downGeometryGroup;
                    }
                    else
                    {
                        gg = upGeometryGroup;
                    }
                    LineGeometry line = new LineGeometry(pAlpha, p2);
                    line.Freeze();
                    gg.Children.Add(line);
                    // Each item1 whose value is not exactly 1 gets a label. Its value and position
                    // are added together, so dtest and pttest stay index-aligned. The slice's last
                    // item is never item1, so it is never labelled.
                    if(item1.Value != 1)
                    {
                        dtest.Add(item1.Value);
                        double dx = PointSnapper.SnapValue(v1pos1.X -3 + offset);
                        double dy;
                        // Labels sit 3 left of the shifted x, and either 15 below a positive point
                        // or 30 above any other; a point at (100, 50) with offset 4 and value 2
                        // gives (101.5, 65.5).
                        if(item1.Value > 0)
                        {
                            dy = PointSnapper.SnapValue(v1pos1.Y + 15);
                        }
                        else
                        {
                            dy = PointSnapper.SnapValue(v1pos1.Y -30);
                        }
                        Point ptest = new Point(dx,dy);
                        pttest.Add(ptest);
                    }


                }
                upGeometryGroup.Freeze();
                downGeometryGroup.Freeze();
                // The pens are crossed: downGeometryGroup is stroked with upPen and
                // upGeometryGroup with downPen. No brush is given, so nothing is filled.
                d.DrawGeometry(null, upPen, downGeometryGroup);
                d.DrawGeometry(null, downPen, upGeometryGroup);
                // Labels appear only when spacing plus span is at least 1 and at least one was
                // collected; positive values print txtRedA, others txtBlueB.
                if(ItemXDistance + ItemXSpan >= 1 && dtest.Count > 0)
                {
                    for(var i =0; i< dtest.Count; i++)
                    {
                        d.DrawText(dtest[i] > 0 ?  txtRedA : txtBlueB , pttest[i]);
                    }
                }
                #endregion


                // Null items never match, so FindIndex passes over them.
                bool IsTheLastItem(ChartItem t)
                {
                    return t != null && t.Date == LastItem.Date;
                }
            }
        }
    }
}
