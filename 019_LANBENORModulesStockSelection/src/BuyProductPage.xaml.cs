/*
 * Shows the name of the product given by ProductID, with the steps to get it through the app, and
 * keeps the main grid placed relative to the control's vertical middle. Clicking the re-login
 * element sends a message for other code to handle.
 */
using LANBENOR.Core;
using LANBENOR.DataCenter;
using LANBENOR.Model;
using LANBENOR.Utility;
using GalaSoft.MvvmLight.Messaging;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace LANBENOR.Modules.StockSelection
{
    /// <summary>
    /// BuyProductPage.xaml 的交互逻辑
    /// </summary>
    public partial class BuyProductPage : UserControl
    {
        #region 依赖属性
        /// <summary>
        /// The default is an empty string, and every change goes through propertyChangedCallback,
        /// which updates the product name text.
        /// </summary>
        public static readonly DependencyProperty ProductIDProperty = DependencyProperty.Register(
            "ProductID", typeof(string), typeof(BuyProductPage),
            new PropertyMetadata("", new PropertyChangedCallback(propertyChangedCallback)));

        public string ProductID
        {
            get { return (string)GetValue(ProductIDProperty); }
            set { SetValue(ProductIDProperty, value); }
        }

        private static void propertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (e.NewValue != e.OldValue)
            {
                var owner = d as BuyProductPage;
                var val = (e.NewValue ?? string.Empty).ToString();
                // Only the part before the first '|' is looked up: "A|B" uses "A". An empty value
                // gives an empty key, because Split always returns at least one element.
                owner.TbProductName.Text = AuthorityConst.GetAuthorityDisplayName(val.Split('|').FirstOrDefault());
            }
        }
        #endregion

        public BuyProductPage()
        {
            InitializeComponent();
            runAppName.Text = "1、请扫码右方下载" + CoreConfig.AppName + "APP，在" + CoreConfig.AppName + "官方App产品";
        }

        #region Function

        private void UserControl_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            var actualHeight = ActualHeight;
            // Puts the grid's top 200 units above the control's middle. A height of 600 gives a
            // top of 100.
            Canvas.SetTop(GridMain, actualHeight / 2 - 200);
        }
        #endregion
        /// <summary>
        /// 游客重登录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ContentElement_OnMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The message body is null; only the "advertisement_re_login" token tells the receiver
            // what to do.
            Messenger.Default.Send<IMessage>(null, "advertisement_re_login");
        }
    }
}
