/*
 * Keeps at most one formula-tool host window. Show creates and shows it on the first call, and on
 * later calls brings the existing one forward.
 */
using LANBENOR.Model;
using System.Windows;

namespace LANBENOR.App
{
    /// <summary>
    /// 公式管理（模块 FormulaManage）窗口：已打开则激活，否则以 owner（空为主窗口）为所有者打开
    /// </summary>
    public static class FormulaEditorHandle
    {
        private static ModuleHostWindow current;

        public static void Show(Window owner)
        {
            if (current == null)
            {
                current = new ModuleHostWindow(ModuleIdEnum.Tool_Formula) { Owner = owner ?? Application.Current?.MainWindow };
                // Resetting the reference when the window closes lets the next Show build a fresh
                // window instead of activating a closed one.
                current.Closed += (s, e) => current = null;
                current.Show();
            }
            current.Activate();
        }
    }
}
