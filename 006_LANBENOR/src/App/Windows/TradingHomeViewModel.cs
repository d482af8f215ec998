/*
 * Starts a chosen program after checking that the path is given and exists, and shows an error
 * instead when it is not.
 */
using LANBENOR.ControlsLibrary;
using System.Diagnostics;
using System.IO;
using System.Windows;

namespace LANBENOR.App
{
    /// <summary>
    /// 交易首页：启动券商交易程序
    /// </summary>
    public class TradingHomeViewModel
    {
        public static void StartApp(string exePath)
        {
            if (string.IsNullOrEmpty(exePath) || !File.Exists(exePath))
            {
                MessageLightDialog.ShowError($"找不到交易程序：{exePath}", "交易");
                return;
            }
            // The program starts through the shell with its own folder as the working directory,
            // so relative paths it uses resolve next to the executable.
            Process.Start(new ProcessStartInfo(exePath) { UseShellExecute = true, WorkingDirectory = Path.GetDirectoryName(exePath) });
        }
    }
}
