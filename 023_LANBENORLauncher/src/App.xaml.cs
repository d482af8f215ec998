/*
 * At startup, chooses between the update window and the current version. With no update, it starts
 * the current version unless a running main program launched the updater, then exits. Otherwise it
 * shows MainWindow.
 */
using LANBENOR.Utility;
using System;
using System.Windows;

namespace LANBENOR.Launcher
{
    /// <summary>
    /// App.xaml 的交互逻辑：有新版本时打开更新窗口，否则直接启动当前版本
    /// </summary>
    public partial class App : Application
    {
        private void App_Startup(object sender, StartupEventArgs e)
        {
            // 缓存目录与各版本目录都在更新程序旁，主程序却以它自己的目录作工作目录启动更新程序
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            var config = Singleton<ConfigHandler>.Instance;
            if (!config.CheckUpdate())
            {
                // 由运行中的主程序启动时主程序仍在，不再启动一份
                if (!UpdateHandler.IsStartFromApp)
                {
                    UpdateHandler.StartApp(config.CurrentReleaseInfo.CurrentVersion);
                }
                // Shutdown does not end this method, so the return keeps MainWindow from being
                // shown.
                Shutdown();
                return;
            }
            new MainWindow().Show();
        }
    }
}
