/*
 * Draws a line through the collection's laid-out points, colouring each segment by the Volumn flag
 * of its end item: 1, -1 or any other value. Segment ends come straight from arrPoints and are
 * matched to items through iStartPosition. The segments for each flag are gathered into their own
 * geometry group and stroked with one of three pens built in the constructor.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using LANBENOR.ChartControls.Drawing;
using LANBENOR.Model;

namespace LANBENOR.ChartControls
{
    public class RedGreenWhiteLine : ChartItemCollection
    {
        public RedGreenWhiteLine(CollectionId id, IEnumerable<ChartItem> items, IPen pen, Brush fill, bool isItemConnected = true, bool isItemDynamic = false)
         : base(id, items, pen, fill, isItemConnected, isItemDynamic)
        {
            // Brushes are frozen before the pens are made, so they cannot change. The pen names do
            // not follow the brushes: upPen gets white, whitePen red and downPen green.
            SolidColorBrush white = new SolidColorBrush((Color)(ColorConverter.ConvertFromString("#FFD0E2FF")));
            SolidColorBrush red = new SolidColorBrush((Color)(ColorConverter.ConvertFromString("#FFFFB3B3")));
            SolidColorBrush green = new SolidColorBrush((Color)(ColorConverter.ConvertFromString("#FF9CC18B")));
            white.Freeze();
            red.Freeze();
            green.Freeze();

            upPen = DrawingObjectFactory.CreatePen(white, 1);
            whitePen = DrawingObjectFactory.CreatePen(red, 1);
            downPen = DrawingObjectFactory.CreatePen(green, 1);
        }
        IPen upPen;
        IPen downPen;

        IPen whitePen;
        public override void Draw(IDrawingContext dc)
        {

            if (arrPoints != null)
            {
                if (Items?.Count > 0)
                {
                    #region Fold

                    double offset = ItemXDistance / 2;


                    GeometryGroup upGeometryGroup = new GeometryGroup();
                    GeometryGroup downGeometryGroup = new GeometryGroup();
                    GeometryGroup whiteGroup = new GeometryGroup();
                    // Pairs run over arrPoints i and i+1, and point i maps to item iStartPosition
                    // + i. For example, start 20 and i 3 pair items 23 and 24, and both must be in
                    // range.
                    for (var i = 0; i < arrPoints.Length-1; i++)
                    {
                        if (IsPointValid(arrPoints[i]))
                        {
                            int baseindex = iStartPosition + i;

                            if (baseindex >= 0 && baseindex <= Items.Count - 1)
                            {
                                ChartItem baseItem = Items[baseindex];
                                int nextindex = baseindex + 1;
                                if (nextindex >= 0 && nextindex <= Items.Count - 1)
                                {
                                    ChartItem item = Items[nextindex];
                                    // Both items must be non-null, non-empty and permitted,
                                    // otherwise the segment is left out.
                                    if (baseItem != null && !(baseItem.IsEmptyItem) && !(baseItem.IsUnPermission) && item != null && !(item.IsUnPermission) && !(item.IsEmptyItem))
                                    {
                                        GeometryGroup gGroup = null;
                                        Point pAlpha = new Point(PointSnapper.SnapValue(arrPoints[i].X + offset), PointSnapper.SnapValue(arrPoints[i].Y));
                                        Point p2 = new Point(PointSnapper.SnapValue(arrPoints[i + 1].X + offset), PointSnapper.SnapValue(arrPoints[i + 1].Y));
                                        // The later item's flag picks the group: Volumn 1 goes to
                                        // whiteGroup, -1 to downGeometryGroup, and anything else,
                                        // including 0, to upGeometryGroup.
                                        if (item.Volumn == 1)
                                        {
                                            gGroup = whiteGroup;
                                        }
                                        else if (item.Volumn == -1)
                                        {
                                            gGroup = downGeometryGroup;
                                        }
                                        else
                                        {
                                            gGroup = upGeometryGroup;
                                        }
                                        LineGeometry line = new LineGeometry(pAlpha, p2);
                                        line.Freeze();
                                        gGroup.Children.Add(line);
                                    }
                                }
                            }
                        }
                    }
                    downGeometryGroup.Freeze();
                    upGeometryGroup.Freeze();
                    whiteGroup.Freeze();

                    // Because of the constructor's crossed names, Volumn 1 segments are stroked
                    // white, -1 red and all others green.
                    dc.DrawGeometry(null, upPen, whiteGroup);
                    dc.DrawGeometry(null, whitePen, downGeometryGroup);
                    dc.DrawGeometry(null, downPen, upGeometryGroup);
                    #endregion
                }
            }
        }
    }
}
