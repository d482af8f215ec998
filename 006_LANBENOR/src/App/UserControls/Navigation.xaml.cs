/*
 * Shows the ordered hot-menu list in two list controls that share one collection and forwards
 * clicks on menu items to the SelectChanged callback. The constructor loads menus through
 * MenuManager.GetHotMenus, sorts them by Order and fetches the open and close storyboards from
 * resources. AuthorityNotify reloads the same list in place. Expand, collapse and item clicks each
 * post a tracking record.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Input;

using System.Collections.ObjectModel;
using LANBENOR.DataCenter;
using System.Windows;
using LANBENOR.Utility;
using LANBENOR.Model;
using System.Windows.Media.Animation;

namespace LANBENOR.App.UserControls
{
    /// <summary>
    /// Navigation.xaml 的交互逻辑
    /// </summary>
    public partial class Navigation
    {
        public Action<MenuModel> SelectChanged;
        public Action<bool> IsExpandChanged;

        private Storyboard _openAnimation;
        private Storyboard _closeAnimation;

        private readonly ObservableCollection<MenuModel> dataSource = new ObservableCollection<MenuModel>();
        public ObservableCollection<MenuModel> _dataSource
        {
            get { return dataSource; }
        }

        public Navigation()
        {
            InitializeComponent();
            // With the DataContext set to the control itself, XAML bindings resolve against this
            // control's own properties.
            this.DataContext = this;
            List<MenuModel> models;
            MenuManager.GetHotMenus(out models);
            // The readonly field is replaced here before either list is bound to it, so both lists
            // see the sorted collection.
            dataSource = new ObservableCollection<MenuModel>(models.OrderBy(d => d.Order).ToList());
            TopMenuList.ItemsSource = _dataSource;
            BottomMenuList.ItemsSource = _dataSource;
            _openAnimation = this.Resources["OpenStoryboard"] as Storyboard;
            // The "as" casts give null when a resource is missing or of another type; both
            // animation handlers check for this.
            _closeAnimation = this.Resources["CloseStoryboard"] as Storyboard;
        }

        /// <summary>
        /// The existing collection is refilled in place rather than replaced, so the ItemsSource
        /// bindings of both lists stay valid. A null result leaves the current menus untouched.
        /// </summary>
        public void AuthorityNotify()
        {
            List<MenuModel> models;
            MenuManager.GetHotMenus(out models);
            if (!models.IsNull())
            {
                _dataSource.Clear();

                _dataSource.UpdateEx(models.OrderBy(d => d.Order).ToList(), false);
            }
        }

        private void DoAnimationOpen(object sender, MouseButtonEventArgs e)
        {
            if (_openAnimation != null)
            {
                _openAnimation.Begin();
                DataCenterContext.PostBuryPointInfo("导航-展开");
            }

        }

        private void DoAnimationHide(object sender, MouseButtonEventArgs e)
        {
            if (_closeAnimation != null)
            {
                _closeAnimation.Begin();
                DataCenterContext.PostBuryPointInfo("导航-收回");
            }
        }

        /// <summary>
        /// The clicked element's Tag must hold a MenuModel; any other sender is ignored. The
        /// callback runs only when something has been assigned to SelectChanged.
        /// </summary>
        private void ListBoxItemMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            var fe = sender as FrameworkElement;
            if (null != fe)
            {
                var menu = fe.Tag as MenuModel;
                if (null != menu)
                {
                    if (null != this.SelectChanged)
                    {
                        this.SelectChanged(menu);
                    }
                    DataCenterContext.PostBuryPointInfo("一级导航-" + menu.GetSimpleCode());
                }
            }
        }
    }
}
