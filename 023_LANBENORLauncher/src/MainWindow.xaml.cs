/*
 * Hosts the launcher's pages in a frame and is the single place that acts on navigation requests.
 * The constructor wires window commands and dragging, loads the theme, and picks the first page
 * from UpdateHandler.IsManualStart and the current release's AutoUpdate flag. It then subscribes
 * Navgation to UpdateHandler.Navgation, so pages can ask for a page change, a close or an app
 * start by passing a string.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using LANBENOR.Utility;


namespace LANBENOR.Launcher
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            CommandBindings.Add(new CommandBinding(SystemCommands.CloseWindowCommand, new ExecutedRoutedEventHandler(CloseWindow)));
            CommandBindings.Add(new CommandBinding(SystemCommands.MinimizeWindowCommand, new ExecutedRoutedEventHandler(MinimizeWindow), new CanExecuteRoutedEventHandler(CanMinimizeWindow)));
            this.MouseLeftButtonDown += (s, e) => DragMove();          
            // Merged before InitializeComponent so resources from Generic.xaml are already
            // available when the window's XAML is loaded.
            Application.Current.Resources.MergedDictionaries.Add(
                Application.LoadComponent(
                    new Uri(@"/Launcher;component/Themes/Generic.xaml", UriKind.Relative))
                as ResourceDictionary);
            InitializeComponent();
            // The update-page background is chosen per AppVersion; if AppVersion prints as 1.0,
            // the file loaded is Resources/1.0_UpdatePage.png.
            string imgSource = $"pack://application:,,,/Launcher;component/Resources/{Singleton<ConfigHandler>.Instance.AppVersion.ToString()}_UpdatePage.png";
            img2.Source = new BitmapImage(new Uri(imgSource, UriKind.RelativeOrAbsolute));
            DataContext = this;
            if (UpdateHandler.IsManualStart)
            {
                Navgation("HomePage.xaml");
            }
            else
            {
                // Without a manual start, AutoUpdate skips the prompt: the app is stopped and the
                // download page opens directly.
                if (Singleton<ConfigHandler>.Instance.CurrentReleaseInfo.AutoUpdate)
                {
                    UpdateHandler.KillApp();
                    Navgation("UpdatePage.xaml");
                }
                else
                {
                    Navgation("HomePage.xaml");
                }
            }
            // Subscribed only after the first page is chosen; from here on every page's
            // UpdateHandler.Navgation call lands in this window.
            UpdateHandler.Navgation += Navgation;


        }



        private void Navgation(string url)
        {
            // BeginInvoke queues the work on the window's dispatcher, so callers on any thread can
            // request navigation, and even the constructor's first request runs after construction
            // finishes.
            this.Dispatcher.BeginInvoke(new Action(() =>
            {

                switch (url)
                {
                    case "CLOSE":
                        this.Close();
                        break;
                    case "CANCEL":
                        {
                            UpdateHandler.StartApp(Singleton<ConfigHandler>.Instance.CurrentReleaseInfo.CurrentVersion);
                        }
                        break;
                    // Any other string is a XAML page path inside the Launcher assembly; HomePage
                    // and ErrorPage show the img background, all other pages img2.
                    default:

                        frameNav.Navigate(new Uri($"pack://application:,,,/Launcher;component/{url}", UriKind.RelativeOrAbsolute));

                        //HomePage是后态页面，用其背景
                        if (string.Equals("HomePage.xaml", url) || string.Equals("ErrorPage.xaml", url))
                        {
                            img.Visibility = Visibility.Visible;
                            img2.Visibility = Visibility.Collapsed;
                        }
                        else
                        {
                            img.Visibility = Visibility.Collapsed;
                            img2.Visibility = Visibility.Visible;
                        }
                        break;
                }



            }));

        }


        private void CanMinimizeWindow(object sender, CanExecuteRoutedEventArgs e)
        {
            // Minimize is offered only when the window can be resized at all.
            e.CanExecute = this.ResizeMode != ResizeMode.NoResize;
        }

        private void CloseWindow(object sender, ExecutedRoutedEventArgs e)
        {
            Close();
        }
        private void MinimizeWindow(object sender, ExecutedRoutedEventArgs e)
        {
            SystemCommands.MinimizeWindow(this);
        }
    }
}
