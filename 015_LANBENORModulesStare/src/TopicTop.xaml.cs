/*
 * Hosts the plate ranking view and binds it to a TopicTopViewModel built on this control's
 * dispatcher. Width changes go to the view model, a click on a row opens that row's security, and
 * horizontal scrolling is mirrored into LeftList.
 */
#region using...

using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using LANBENOR.DataCenter;
using LANBENOR.Model;
using LANBENOR.Model.ComponetModel;
using LANBENOR.Utility;
using Newtonsoft.Json;
using LiveCharts.Defaults;

#endregion using...

namespace LANBENOR.Modules.Stare
{
    /// <summary>
    /// TopicTop.xaml 的交互逻辑.
    /// </summary>
    public partial class TopicTop : UserControl
    {
        private TopicTopViewModel _viewModel;

        #region 构造函数

        /// <summary>
        /// TopicTop类的构造函数.
        /// </summary>
        public TopicTop()
        {
            InitializeComponent();
            _viewModel = new TopicTopViewModel(Dispatcher);
            DataContext = _viewModel;
        }

        /// <summary>
        /// 告诉数据，可以开始加载了
        /// </summary>
        public void InitData()
        {
            _viewModel.InitData(ActualWidth);
        }

        #endregion 构造函数

        /// <summary>
        /// Rows carry the security code in Tag. A click wraps it in an MQuote and sends it through
        /// CrosslinkManager to the IndividualShare module. Rows without a Tag are ignored.
        /// </summary>
        private void UIElement_OnMouseDown(object sender, MouseButtonEventArgs e)
        {
            var grid = sender as Grid;
            if (grid != null && grid.Tag != null)
            {
                var quote = new MQuote { SecCode = grid.Tag.ToString() };
                Singleton<CrosslinkManager>.Instance.Send(ModuleIdEnum.IndividualShare, new MMsgContent(quote));
            }
        }

        private void ScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            var hoffset = e.HorizontalOffset;
            // Reaches into LeftList's visual tree and expects a Decorator whose child is a
            // ScrollViewer, so LeftList follows the scrolled element's horizontal offset. Any
            // other tree shape is skipped.
            if (VisualTreeHelper.GetChild(LeftList, 0) is Decorator decorator && decorator.Child is ScrollViewer viewer)
            {
                viewer.ScrollToHorizontalOffset(hoffset);
            }
        }

        private void OnSizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Every size change, including the first, reaches SetSize. The first call is the one
            // that starts the view model's refresh timer.
            _viewModel.SetSize(ActualWidth);
        }
    }
}
