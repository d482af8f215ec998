/*
 * Base for F10 pages that works on the first ScrollViewer found in its visual tree. It reports
 * that viewer's vertical offset, scrollable height and viewport height through OnUpdateScroll. The
 * viewer is looked up lazily and cached, and every public method silently does nothing while no
 * viewer exists. Callers drive scrolling from outside: resetting to the top, forwarding
 * mouse-wheel events and setting an offset from an external scrollbar.
 */
using System;
using System.Windows.Controls;
using LANBENOR.Utility;

namespace LANBENOR.ControlsLibrary
{
    /// <summary>
    /// F10 资料页的基类（各 F10 页面的 XAML 根元素）
    /// </summary>
    public class AIF10Content : UserControl
    {
        /// <summary>
        /// 页面滚动状态变化：偏移、可滚动高度、可见高度
        /// </summary>
        public event Action<double, double, double> OnUpdateScroll;

        private ScrollViewer _scrollViewer;

        /// <summary>
        /// 内容改变后重新排版并报告滚动状态；isInit 为 true（页面载入）时回到顶部
        /// </summary>
        public void UpdateUcLayout(bool isInit)
        {
            var viewer = GetScrollViewer();
            if (viewer == null)
                return;
            if (isInit)
                viewer.ScrollToTop();
            // UpdateLayout runs before reporting so that ScrollableHeight and ViewportHeight
            // reflect the new content rather than the old.
            viewer.UpdateLayout();
            RaiseUpdateScroll(viewer);
        }

        /// <summary>
        /// 回到顶部（切换证券或页签时）
        /// </summary>
        public void ResetScrollOffset()
        {
            var viewer = GetScrollViewer();
            if (viewer == null)
                return;
            viewer.ScrollToTop();
            RaiseUpdateScroll(viewer);
        }

        /// <summary>
        /// 把别处的滚轮事件交给本页的滚动区
        /// </summary>
        public void RaiseScrollview(System.Windows.Input.MouseWheelEventArgs args)
        {
            GetScrollViewer()?.RaiseEvent(args);
        }

        /// <summary>
        /// 滚到纵向偏移 offset（外置滚动条拖动时）
        /// </summary>
        public void ScrollVerticalOffset(double offset)
        {
            GetScrollViewer()?.ScrollToVerticalOffset(offset);
        }

        private ScrollViewer GetScrollViewer()
        {
            if (_scrollViewer == null)
            {
                // A failed lookup leaves the field null, so the search is repeated on later calls
                // until a viewer appears. Once a viewer is found, the ScrollChanged handler is
                // attached exactly once.
                _scrollViewer = this.FindFirstVisualChild<ScrollViewer>();
                if (_scrollViewer != null)
                    _scrollViewer.ScrollChanged += (s, e) => RaiseUpdateScroll(_scrollViewer);
            }
            return _scrollViewer;
        }

        private void RaiseUpdateScroll(ScrollViewer viewer)
        {
            OnUpdateScroll?.Invoke(viewer.VerticalOffset, viewer.ScrollableHeight, viewer.ViewportHeight);
        }
    }
}
