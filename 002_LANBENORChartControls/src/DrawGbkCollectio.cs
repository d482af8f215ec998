/*
 * Draws a background marker for each bar whose item is non-empty. The marker is either a bitmap
 * icon loaded from the BrushIcon parameter or a filled column spanning the whole chart height in
 * the GBKColor brush. UpdateFormulaData loads the brush, pen and image, and Draw takes the icon
 * path whenever an image was loaded. The collection opts out of max/min calculation, so it does
 * not affect the vertical scale.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;

using LANBENOR.ChartControls.ToolsBar;
using LANBENOR.ChartControls.Drawing;

using LANBENOR.Model;
using LANBENOR.FormulaEngine;
using System.Windows.Media.Imaging;

namespace LANBENOR.ChartControls
{
    public class DrawGbkCollectio : BaseFormulaDrawCollection
    {
        private Brush m_FillBrush;

        private string m_ResourcePath;

        private ImageSource m_ImageSource;


        #region 构造函数

        public DrawGbkCollectio(CollectionId id, IEnumerable<StockItem> items, IPen pen, Brush fill, Dictionary<string, List<StockItem>> drawExtraData, Dictionary<EnumFDrawParameter, object> drawParameters, SymmetricSettingBase settings, E_MULTI_DAY_TIME multiType, bool isItemDynamic = true, string priceFormat = "F2")
                    : base(id, items, pen, fill, drawExtraData, drawParameters, settings, multiType, isItemDynamic, priceFormat)
        {
            this.IsNeedCalMaxAndMin = false; //不需要计算最大最小值
        }

        #endregion

        public override void UpdateFormulaData(Dictionary<string, List<StockItem>> drawExtraData, Dictionary<EnumFDrawParameter, object> drawParameters)
        {
            base.UpdateFormulaData(drawExtraData,drawParameters);
            
            // A value that is not a SolidColorBrush leaves the fill null. The pen is built from
            // the same brush at width 1, so outlines match the fill.
            if (drawParameters != null && drawParameters.ContainsKey(EnumFDrawParameter.GBKColor))
            {
                //检查是否设置了颜色,若有设置,则实载该颜色
                m_FillBrush = drawParameters[EnumFDrawParameter.GBKColor] as SolidColorBrush;

                m_FillBrush?.Freeze();
                this.Pen = DrawingObjectFactory.CreatePen(m_FillBrush, 1.0);
            }

            if(drawParameters != null && drawParameters.ContainsKey(EnumFDrawParameter.BrushIcon))
            {
                // Single quotes and then double quotes are trimmed from both ends before the value
                // is used as a path.
                m_ResourcePath = drawParameters[EnumFDrawParameter.BrushIcon].ToString().Trim('\'').Trim('"');

                if(!string.IsNullOrWhiteSpace(m_ResourcePath))
                {
                    // Uri(string) needs an absolute URI, so a relative path is resolved to a
                    // full path first.
                    Uri imageUri;
                    if (!Uri.TryCreate(m_ResourcePath, UriKind.Absolute, out imageUri))
                        imageUri = new Uri(System.IO.Path.GetFullPath(m_ResourcePath));
                    m_ImageSource = new BitmapImage(imageUri);
                    m_ImageSource.Freeze(); //提高性能
                }
            }
        }

        public override void Draw(IDrawingContext dc)
        {
            if (aCollectedPoints == null || !aCollectedPoints.HasValues())
            {
                return;
            }

            // Once an image is loaded it takes over, and the coloured columns are not drawn.
            if(m_ImageSource != null)
            {
                DrawIconForSignal(dc);
                return;
            }

            DrawSymbolForSignal(dc);
        }

        private void DrawIconForSignal(IDrawingContext dc)
        {
            if(m_ImageSource == null)
            {
                //没有可供显示的图标
                return;
            }


            //缩放以中间点为x坐标
            var delta = ItemXDistance / 2;

            // Moves i to the first valid point, returning if there is none.
            int i = -1;
            do
            {
                i++;
                if (i >= aCollectedPoints.Length)
                {
                    return;
                }
            } while (!IsPointValid(aCollectedPoints[i]));
          
            for (; i < aCollectedPoints.Length; i++)
            {
                if (IsPointValid(aCollectedPoints[i]) && i + iStartPosition >= 0)
                {
                    if(i + iStartPosition > Items.Count - 1)
                    {
                        break;
                    }

                    // Empty items get no icon, and the loop stops at the end of Items.
                    var item = Items[i + iStartPosition] as StockItem;
                    if (item != null && !item.IsEmptyItem)
                    {
                        // Centres the icon on the bar's middle: X plus half the bar spacing, minus
                        // half the image width. Example: X 100, spacing 10 and width 16 give a
                        // left edge of 97.
                        var p0 = new Point(aCollectedPoints[i].X + delta - m_ImageSource.Width / 2, 0);

                        // The target box has the size of the image, starting at the
                        // centred x with the top at 0.
                        dc.DrawImage(
                        m_ImageSource,
                        new Rect(p0,
                            new Size(m_ImageSource.Width, m_ImageSource.Height)
                        ));
                    }
                }
            }
        }

        private void DrawSymbolForSignal(IDrawingContext dc)
        {
            // Skips leading invalid points. If every point is invalid, the loop below does not run
            // and empty groups are drawn.
            int i = -1;
            do
            {
                i++;
            } while (i < aCollectedPoints.Length && !IsPointValid(aCollectedPoints[i]));

            var gGroup1 = new GeometryGroup();
            var gGroup2 = new GeometryGroup();

            Point p1 = new Point(), p2 = new Point();


            //缩放以中间点为x坐标
            var delta = ItemXDistance / 2;

            for (; i < aCollectedPoints.Length; i++)
            {
                if (IsPointValid(aCollectedPoints[i]) && i + iStartPosition >= 0)
                {
                    //画柱状图只需要起始高度和y 

                    var x = aCollectedPoints[i].X;
                    // Every column spans from 0 to the full ChartRegion height, whatever the
                    // item's value.
                    var y0 = 0;
                    var y2 = ChartRegion.Height;


                    if (i + iStartPosition > Items.Count - 1)
                    {
                        break;
                    }

                    var item = Items[i + iStartPosition] as StockItem;
                    if (item != null && !item.IsEmptyItem)
                    {
                        var x2 = PointSnapper.SnapValue(x + delta);

                        //修正
                        if (this.ItemXDistance >= 3)
                        {
                            //
                            //   (p1) ***********************
                            //        **********************
                            //        **********************
                            //        **********************
                            //        ----------------------
                            //                             * (p2)
                            //                              ...(i + 1)

                            p1.X = PointSnapper.SnapValue(x);
                            p1.Y = PointSnapper.SnapValue(y0);

                            p2.X = PointSnapper.SnapValue(x + ItemXDistance) - 1; //-1 防止走线
                            p2.Y = PointSnapper.SnapValue(y2); //paint the rest

                            var rectGeo = new RectangleGeometry() { Rect = new Rect(p1, p2) };
                            rectGeo.Freeze();

                            gGroup1.Children.Add(rectGeo);
                        }
                        else
                        {
                            //修正后得线条居中显示

                            p1.Y = PointSnapper.SnapValue(y0);
                            p2.Y = PointSnapper.SnapValue(y2);

                            // A zero-height region would give a zero-length line, so the end is
                            // pushed down by one.
                            if (p1.Y == p2.Y)
                            {
                                p2.Y = p2.Y + 1;
                            }

                            p1.X = p2.X = x2;

                            var line = new LineGeometry() { StartPoint = p1, EndPoint = p2 };
                            line.Freeze();

                            gGroup2.Children.Add(line);
                        }
                    }
                }
            }

            // The groups are frozen only after all their children have been added, since a frozen
            // group can no longer change.
            gGroup1.Freeze();
            gGroup2.Freeze();

            dc.DrawGeometry(m_FillBrush, this.Pen, gGroup1);

            //先绘制较粗的Geometry,再绘制 lineGeometry
            dc.DrawGeometry(m_FillBrush, this.Pen, gGroup2);
        }

    }
}
