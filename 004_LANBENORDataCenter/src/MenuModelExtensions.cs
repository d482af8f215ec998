/*
 * Builds click handlers that post a bury-point event for a menu's module.
 */
using System;
using LANBENOR.Model;

namespace LANBENOR.DataCenter
{
    /// <summary>
    /// 菜单的埋点：点击模块页签时记下该模块的简码
    /// </summary>
    public static class MenuModelExtensions
    {
        public static EventHandler GenerateAutoModuleClickBuryPointMsgAction(this MenuModel menu)
        {
            // The simple code is read when the click happens, not when the handler is built.
            return (sender, e) => DataCenterContext.PostBuryPointInfo("模块点击-" + menu.GetSimpleCode());
        }
    }
}
