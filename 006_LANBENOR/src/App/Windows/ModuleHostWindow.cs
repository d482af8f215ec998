/*
 * Hosts a module in its own 900 by 600 window centered on its owner, titled with the module's menu
 * name or left untitled.
 */
using LANBENOR.DataCenter;
using LANBENOR.Model;
using System.Windows;

namespace LANBENOR.App
{
    /// <summary>
    /// 独立窗口里显示一个模块（ModuleManager 按菜单创建）；模块不可用时 Module 为 null
    /// </summary>
    public class ModuleHostWindow : Window
    {
        public ModuleHostWindow(ModuleIdEnum moduleId)
        {
            // When the module cannot be opened, Module and Content are null and the window opens
            // empty.
            Module = ModuleManager.OpenModule(moduleId);
            Title = MenuManager.GetMenu(moduleId)?.Name ?? string.Empty;
            Width = 900;
            Height = 600;
            WindowStartupLocation = WindowStartupLocation.CenterOwner;
            Content = Module;
            // Clearing Content on close detaches the module from this window.
            Closed += (s, e) => Content = null;
        }

        public IModuleBaseInfo Module { get; }
    }
}
