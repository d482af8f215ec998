/*
 * Builds, in code, a fixed-size about window centered on screen that shows the application name
 * and the updater's current version on two lines.
 */
using LANBENOR.Core;
using LANBENOR.Utility;
using System.Windows;
using System.Windows.Controls;

namespace LANBENOR.App
{
    /// <summary>
    /// 关于：品牌名和当前版本
    /// </summary>
    public class AboutWindow : Window
    {
        public AboutWindow()
        {
            Title = "关于";
            SizeToContent = SizeToContent.WidthAndHeight;
            ResizeMode = ResizeMode.NoResize;
            WindowStartupLocation = WindowStartupLocation.CenterScreen;
            Content = new TextBlock
            {
                Margin = new Thickness(30),
                Text = $"{CoreConfig.AppName}\n版本 {Singleton<UpdateHandler>.Instance.Updater?.CurrentVersion}"
            };
        }
    }
}
