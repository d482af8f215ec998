/*
 * Shows, in code, a fixed-size message centered on screen saying the given version is current,
 * with an OK button that closes the window.
 */
using System.Windows;
using System.Windows.Controls;

namespace LANBENOR.App
{
    /// <summary>
    /// 检查更新：当前已是最新版本
    /// </summary>
    public class NoUpdateWindow : Window
    {
        public NoUpdateWindow(string currentVersion)
        {
            Title = "检查更新";
            SizeToContent = SizeToContent.WidthAndHeight;
            ResizeMode = ResizeMode.NoResize;
            WindowStartupLocation = WindowStartupLocation.CenterScreen;
            // IsDefault lets Enter press the button.
            var ok = new Button { Content = "确定", MinWidth = 70, HorizontalAlignment = HorizontalAlignment.Right, IsDefault = true };
            ok.Click += (s, e) => Close();
            var panel = new StackPanel { Margin = new Thickness(24) };
            // The version text is inserted as given, so a null version shows nothing after the
            // colon.
            panel.Children.Add(new TextBlock { Text = $"当前已是最新版本：{currentVersion}", Margin = new Thickness(0, 0, 0, 16) });
            panel.Children.Add(ok);
            Content = panel;
        }
    }
}
