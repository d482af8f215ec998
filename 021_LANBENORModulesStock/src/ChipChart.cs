/*
 * Draws a horizontal bar chart of ChipChartItem volumes into one DrawingVisual, held as the
 * element's only visual child. Setting a non-null ChartCollection or resizing the element runs
 * Draw. Draw discards the previous visual, creates a fresh aliased, bitmap-cached and clipped one,
 * and strokes one line per item from the left edge. Rows split the height evenly, and bar length
 * is scaled so the largest volume spans the full width.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Windows;
using System.Windows.Media;
using System.Windows.Threading;

using LANBENOR.Modules.Stock.Model;
using LANBENOR.Model;
using LANBENOR.Utility;

namespace LANBENOR.Modules.Stock
{
    public class ChipChart : FrameworkElement
    {
        #region 构造函数

        public ChipChart()
        {
            // The VisualCollection parents its visuals to this element, and the
            // VisualChildrenCount and GetVisualChild overrides hand it to WPF for rendering.
            _children = new VisualCollection(this);

            _globalBitmapCache = new BitmapCache();
            _globalBitmapCache.SnapsToDevicePixels = true;

            SizeChanged += ChipChart_SizeChanged;
        }

        #endregion

        #region 依赖属性

        /// <summary>
        /// 依赖属性
        /// </summary>
        public static readonly DependencyProperty ChartCollectionProperty = DependencyProperty.Register(
            "ChartCollection", typeof(List<ChipChartItem>), typeof(ChipChart),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, propertyChangedCallback));

        /// <summary>
        /// 属性
        /// </summary>
        public List<ChipChartItem> ChartCollection
        {
            get { return (List<ChipChartItem>)GetValue(ChartCollectionProperty); }
            set { SetValue(ChartCollectionProperty, value); }
        }

        /// <summary>
        /// Setting the property to null does not redraw, so the old drawing stays until the next
        /// resize.
        /// </summary>
        private static void propertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var chart = d as ChipChart;
            if (chart != null && e.NewValue != null)
            {
                chart.Draw();
            }
        }
        #endregion

        #region 绘制

        private void ChipChart_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            Draw();
        }

        private void Draw()
        {
            if (ChartCollection.IsNull() || ChartCollection.Count == 0)
            {
                Clear();
                return;
            }

            CreateVisualLayer();

            var thisContext = _drawingVisual.RenderOpen();

            // Example: height 300 with 100 items gives rows 3 high and a pen 2 wide, since
            // thickness is min(3 + 1, 2); width 200 with a largest volume of 50 gives 4 units per
            // volume.
            var columnHeight = ActualHeight / ChartCollection.Count; //单个柱体的宽
            var itemLength = ActualWidth / ChartCollection.Max(x => x.Volumn);  //筹码占的比例
            var lineHeight = Math.Min(columnHeight + 1, 2);

            for (int i = 0; i < ChartCollection.Count; i++)
            {
                var item = ChartCollection[i];
                // Each line sits one unit above its row top, clamped to 0 for the first row, so
                // with rows 3 high row 2 draws at y = 5.
                var y = i * columnHeight - 1 < 0 ? 0 : i * columnHeight - 1;
                var pt1 = new Point(0, y);
                var pt2 = new Point(itemLength * item.Volumn, y);
                thisContext.DrawLine(new Pen(item.Brush, lineHeight), pt1, pt2);
            }
            thisContext.Close();
        }

        private void Clear()
        {
            if (_drawingVisual != null)
            {
                _children.Remove(_drawingVisual);
                _drawingVisual = null;
            }
        }

        #endregion

        #region 生成Layer

        protected override int VisualChildrenCount
        {
            get { return _children.Count; }
        }
        protected override Visual GetVisualChild(int index)
        {
            if (index < 0 || index >= _children.Count)
            {
                throw new ArgumentOutOfRangeException();
            }

            return _children[index];
        }

        /// <summary>
        /// 创建Layer
        /// </summary>
        private void CreateVisualLayer()
        {
            Clear();

            // A new visual per draw replaces the one Clear removed, so the collection holds at
            // most one child.
            _drawingVisual = CreateVisual();
            _children.Add(_drawingVisual);

            var rect = new Rect(0, 0, ActualWidth, ActualHeight);
            // The clip cuts off stroke parts outside the control, such as half the pen width above
            // y = 0.
            _drawingVisual.Clip = new RectangleGeometry(rect);
        }

        /// <summary>
        /// 创建Drawing
        /// </summary>
        /// <returns></returns>
        private DrawingVisual CreateVisual()
        {
            var visual = new DrawingVisual();
            // Each visual gets its own BitmapCache, replacing the instance made in the
            // constructor.
            _globalBitmapCache = new BitmapCache();
            _globalBitmapCache.SnapsToDevicePixels = true;
            visual.CacheMode = _globalBitmapCache;
            RenderOptions.SetEdgeMode(visual, EdgeMode.Aliased); //不能使用默认模式.性能会差.
            return visual;
        }

        #endregion

        #region 字段

        private VisualCollection _children;//载体包，可包含多个layer

        private DrawingVisual _drawingVisual;
        private BitmapCache _globalBitmapCache;

        #endregion
    }
}
