using System.Windows;
using System.Windows.Input;
using System.Windows.Shell;

namespace LANBENOR.ControlsLibrary
{
    /// <summary>
    /// 程序的窗口基类：自绘标题栏（高度 TitleHeight，0 为无标题栏），标题栏可拖动，带关闭按钮
    /// </summary>
    public class AIWindow : Window
    {
        public static readonly DependencyProperty TitleHeightProperty =
            DependencyProperty.Register("TitleHeight", typeof(double), typeof(AIWindow), new PropertyMetadata(30d, OnTitleHeightChanged));

        private readonly WindowChrome _chrome = new WindowChrome
        {
            CaptionHeight = 30,
            GlassFrameThickness = new Thickness(0),
            ResizeBorderThickness = new Thickness(4),
            CornerRadius = new CornerRadius(0),
        };

        static AIWindow()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(AIWindow), new FrameworkPropertyMetadata(typeof(AIWindow)));
        }

        public AIWindow()
        {
            WindowChrome.SetWindowChrome(this, _chrome);
            CommandBindings.Add(new CommandBinding(SystemCommands.CloseWindowCommand, (s, e) => SystemCommands.CloseWindow(this)));
        }

        public double TitleHeight
        {
            get { return (double)GetValue(TitleHeightProperty); }
            set { SetValue(TitleHeightProperty, value); }
        }

        /// <summary>
        /// 同 WindowStartupLocation
        /// </summary>
        public WindowStartupLocation AIWindowStartupLocation
        {
            get { return WindowStartupLocation; }
            set { WindowStartupLocation = value; }
        }

        private static void OnTitleHeightChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((AIWindow)d)._chrome.CaptionHeight = (double)e.NewValue;
        }
    }
}
