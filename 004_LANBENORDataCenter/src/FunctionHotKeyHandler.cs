/*
 * Resolves a keyboard-wizard code to its menu and sends the code to that menu's module.
 */
using LANBENOR.Utility;

namespace LANBENOR.DataCenter
{
    /// <summary>
    /// 键盘精灵里选中的功能项（菜单编号或简码）：打开对应模块，模块未加载时由联动消息先加载
    /// </summary>
    public static class FunctionHotKeyHandler
    {
        public static void SendKeyboardWizardMsg(string code)
        {
            var menu = MenuManager.GetMenu(code);
            // Codes that MenuManager cannot resolve are dropped silently.
            if (menu == null)
                return;
            Singleton<CrosslinkManager>.Instance.Send(menu.ModuleId, code, true);
        }
    }
}
