/*
 * Lays out tab headers in one row from the left and hides, rather than collapses, those that no
 * longer fit, reporting this through IsOverride. Measure sums the children's widths, and arrange
 * places children until the first one that would overflow, hiding it and every later one. When the
 * panel grows, OnRenderSizeChanged reruns placement through RefreshTabItemRenderSize. That pass
 * keeps room for the last visible tab and sizes hidden tabs from their header text, with
 * IsWithOutOverrideEvent raised so the normal layout passes skip their own work.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace LANBENOR.ControlsLibrary
{
    public class AiTabPanel : Panel
    {
        public AiTabPanel()
            : base()
        {
            // Placement starts at x = 0 and grows rightward, so the flow direction is pinned to
            // left-to-right.
            FlowDirection = System.Windows.FlowDirection.LeftToRight;
        }
        /// <summary>
        /// Registered under the name IsWithOutOverrideEvent; while it is true, MeasureOverride and
        /// ArrangeOverride return the offered size and place nothing.
        /// </summary>
        public static readonly DependencyProperty WithOutOverrideEventProperty =
           DependencyProperty.Register("IsWithOutOverrideEvent", typeof(bool), typeof(AiTabPanel), new PropertyMetadata(false));
        /// <summary>
        /// Set to true when at least one tab was hidden for lack of width.
        /// </summary>
        public static readonly DependencyProperty IsOverrideProperty =
           DependencyProperty.Register("IsOverride", typeof(bool), typeof(AiTabPanel), new PropertyMetadata(false));

        public bool IsWithOutOverrideEvent
        {
            get { return (bool)GetValue(WithOutOverrideEventProperty); }
            set { SetValue(WithOutOverrideEventProperty, value); }
        }
        public bool IsOverride
        {
            get { return (bool)GetValue(IsOverrideProperty); }
            set { SetValue(IsOverrideProperty, value); }
        }
        public void RefreshRenderSize()
        {
            RefreshTabItemRenderSize(this.RenderSize);
        }
        protected override Size MeasureOverride(Size availableSize)
        {
            if (IsWithOutOverrideEvent)
            {
                return availableSize;
            }
            Size size = new Size(0, 0);
            foreach (FrameworkElement element in Children)
            {

                // Each child is measured unconstrained, so its DesiredSize is its full natural
                // size. Example: children 80 and 120 wide with 150 available give a width of 200,
                // clamped to 150, and the height of the taller child.
                element.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
                size.Width += element.DesiredSize.Width;
                size.Height = Math.Max(size.Height, element.DesiredSize.Height);

            }
            return new Size(Math.Min(size.Width, availableSize.Width), size.Height);
        }

        protected override Size ArrangeOverride(Size finalSize)
        {
            if (IsWithOutOverrideEvent)
            {
                return finalSize;
            }
            // Collapsed children take no slot, and every remaining child must be a TabItem because
            // the loop casts to it.
            var tabItems = Children.Cast<UIElement>().Where(u => u.Visibility != System.Windows.Visibility.Collapsed);
            double startPointX = 0;
            bool overRender = false;
            IsOverride = false;
            foreach (TabItem tabItem in tabItems)
            {
                // Once one tab overflows, overRender keeps every later tab hidden, even a narrower
                // one that would still fit.
                if (overRender || startPointX + tabItem.DesiredSize.Width > finalSize.Width)
                {
                    if (tabItem.Visibility != System.Windows.Visibility.Collapsed)
                    {
                        tabItem.Visibility = System.Windows.Visibility.Hidden;
                    }
                    overRender = true;
                    IsOverride = true;
                }
                else
                {
                    tabItem.Visibility = System.Windows.Visibility.Visible;
                    tabItem.Arrange(new Rect(startPointX, 0, tabItem.DesiredSize.Width, finalSize.Height));
                    // The next slot starts after the tab's rendered width plus its horizontal
                    // margins.
                    startPointX += tabItem.ActualWidth + tabItem.Margin.Left + tabItem.Margin.Right;
                }
            }
            return finalSize;
        }

        protected override void OnMouseLeave(System.Windows.Input.MouseEventArgs e)
        {
            base.OnMouseLeave(e);
        }

        protected override void OnRenderSizeChanged(SizeChangedInfo sizeInfo)
        {
            base.OnRenderSizeChanged(sizeInfo);
            // Skips the first layout, where the previous size is empty, and any shrink. Only
            // growth or an unchanged width reaches the refresh, which can bring hidden tabs back.
            if (IsWithOutOverrideEvent || sizeInfo.PreviousSize == new Size() || sizeInfo.PreviousSize.Width > sizeInfo.NewSize.Width)
            {
                return;
            }
            // The flag is raised around the refresh so that layout passes running during it leave
            // its placement alone, and it is lowered afterwards.
            IsWithOutOverrideEvent = true;
            Size newSize = sizeInfo.NewSize;
            RefreshTabItemRenderSize(newSize);
            IsWithOutOverrideEvent = false;
        }
        void RefreshTabItemRenderSize(Size newSize)
        {
            double startPointX = 0;
            bool overRender = false;
            IsOverride = false;
            var allAiTabItem = Children.Cast<UIElement>().Where(u => u.Visibility != System.Windows.Visibility.Collapsed);
            var lastTabItem = allAiTabItem.Where(u => u.IsVisible).LastOrDefault();
            // Room for the last visible tab is held back. Example: a width of 500 and a last tab
            // of 100 give a limit of 400, so 150-wide tabs fit twice, and a third non-last tab is
            // hidden because 300 + 150 > 400.
            double overNewSize = newSize.Width;
            if (lastTabItem != null)
            {
                overNewSize = newSize.Width - lastTabItem.DesiredSize.Width;
            }
            foreach (TabItem tabItem in allAiTabItem)
            {
                double tabItemMinWidth = 101;
                // A hidden tab has no current size to go by, so the width of its header text is
                // used, never less than 101.
                if (!tabItem.IsVisible)
                {
                    Size textSize = GetTextSize(tabItem);
                    if (textSize.Width > 101)
                    {
                        tabItemMinWidth = textSize.Width;

                    }
                }
                else
                {
                    tabItemMinWidth = tabItem.DesiredSize.Width;
                }


                if (overRender || startPointX + tabItemMinWidth > overNewSize)
                {
                    // The last visible tab is still arranged at the current x, even past the
                    // limit, and keeps its visibility.
                    if (tabItem.Equals(lastTabItem))
                    {
                        tabItem.Arrange(new Rect(startPointX, 0, tabItem.DesiredSize.Width, newSize.Height));
                        continue;
                    }
                    if (tabItem.Visibility != System.Windows.Visibility.Collapsed)
                    {
                        tabItem.Visibility = System.Windows.Visibility.Hidden;
                    }
                    overRender = true;
                    IsOverride = true;
                }
                else
                {
                    if (tabItem.Visibility != System.Windows.Visibility.Visible)
                    {
                        tabItem.Visibility = System.Windows.Visibility.Visible;
                    }
                    tabItem.Arrange(new Rect(startPointX, 0, tabItem.DesiredSize.Width, newSize.Height));
                    startPointX += tabItem.ActualWidth + tabItem.Margin.Left + tabItem.Margin.Right;
                    if (tabItem.Equals(lastTabItem))
                    {
                        // Once the last tab is placed, the held-back room is released and any
                        // later tabs are tested against the full width.
                        overNewSize = newSize.Width;
                    }
                }
            }
        }
        Size GetTextSize(TabItem tabItem)
        {
            // Measures the header's ToString with the tab's font settings, so Header must not be
            // null.
            FormattedText text = new FormattedText(tabItem.Header.ToString(), System.Globalization.CultureInfo.CurrentUICulture, FlowDirection.LeftToRight, new Typeface(tabItem.FontFamily, tabItem.FontStyle, tabItem.FontWeight, tabItem.FontStretch), tabItem.FontSize, Brushes.Black);
            return new Size(text.Width, text.Height);
        }
    }
}
