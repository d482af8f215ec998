/*
 * Single shared host window for the StockAlert module. GetMyAlertWindow returns the existing
 * instance or creates one, and closing clears it.
 */
using LANBENOR.Model;
using System.Windows;

namespace LANBENOR.App
{
    /// <summary>
    /// 我的预警（模块 StrategyRemind）的独立窗口，全程序一个
    /// </summary>
    public class MyAlertWindow : ModuleHostWindow
    {
        private static MyAlertWindow current;

        private MyAlertWindow() : base(ModuleIdEnum.StockAlert)
        {
            Closed += (s, e) => current = null;
        }

        public static Window GetMyAlertWindow()
        {
            // This neither shows nor activates the window.
            return current ?? (current = new MyAlertWindow());
        }
    }
}
