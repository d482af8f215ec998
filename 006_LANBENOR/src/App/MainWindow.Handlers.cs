/*
 * Holds main window helpers for menus, document tabs, local search data and remote assistance.
 * Modules open through their menu entry, either in this window or, through the second flag of
 * OpenSubMenu, handed to cross-module linking. A closed tab is removed from the document pane, and
 * its module is unregistered under the window's Uuid. The remote assistance helpers set up the
 * share session, report status to the service and show error dialogs.
 */
using LANBENOR.AvalonDock.Layout;
using LANBENOR.Core;
using LANBENOR.ControlsLibrary;
using LANBENOR.DataCenter;
using LANBENOR.Model;
using LANBENOR.RDP;
using LANBENOR.Utility;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using System.Xml.Linq;

namespace LANBENOR.App
{
    /// <summary>
    /// 主窗口：菜单、模块页签、消息与远程协助的处理
    /// </summary>
    public partial class MainWindow
    {
        /// <summary>
        /// 按模块编号打开其菜单
        /// </summary>
        private void OpenModule(ModuleIdEnum moduleId)
        {
            // An unknown module id has no menu and is ignored.
            MenuModel menu = MenuManager.GetMenu(moduleId);
            if (menu != null)
            {
                this.OpenSubMenu(menu, true, true);
            }
        }

        /// <summary>
        /// 联动打开：模块菜单不在本地打开，而交给联动管理发往其所属模块
        /// </summary>
        private void OpenCrossModule(ModuleIdEnum moduleId)
        {
            MenuModel menu = MenuManager.GetMenu(moduleId);
            if (menu != null)
            {
                this.OpenSubMenu(menu, false, true);
            }
        }

        private void UpdateTopMenus(List<MenuModel> topMenus)
        {
            // Replaces the whole collection sorted by Order, so bindings see a new instance rather
            // than item changes. Menus with equal Order keep their input order.
            this.Menus = new ObservableCollection<MenuModel>(topMenus.OrderBy((MenuModel o) => o.Order).ToList<MenuModel>());
        }

        private int GetUnreadCount(MsgClassDataItem item)
        {
            return item.unReadMsgNum;
        }

        /// <summary>
        /// 页签状态：每个页签以逗号开头追加其 ContentId，选中的页签再加 *
        /// </summary>
        private void AppendStateInfo(StringBuilder res, LayoutContent content)
        {
            // Tabs A and B with B selected give ",A,B*". The leading comma is written for every
            // tab, including the first.
            res.Append(',').Append(content.ContentId);
            if (content.IsSelected)
            {
                res.Append('*');
            }
        }

        /// <summary>
        /// 页签关闭：从文档区移除，其中的模块注销
        /// </summary>
        private void HandleLayoutContentClosedEvent(LayoutDocument document)
        {
            if (document == null)
            {
                return;
            }
            // A document whose content is not a module is simply removed.
            this.documentPane.Children.Remove(document);
            IModuleBaseInfo module = document.Content as IModuleBaseInfo;
            if (module != null)
            {
                ModuleManager.UnRegister(module, this.Uuid);
            }
        }

        /// <summary>
        /// 9:15 重新拉取本地搜索代码表
        /// </summary>
        private void UpdateLocalSearchData()
        {
            Singleton<LocalSearchDataHandler>.Instance.Init();
        }

        private void LocalSearchDataUpdated(Task task)
        {
            // Only faulted tasks are logged, so a cancelled task passes silently.
            if (task.IsFaulted)
            {
                LoggerHelper.Logger.Error(task.Exception);
            }
        }

        /// <summary>
        /// 远程协助前重新核对登录帐号与权限
        /// </summary>
        private void PostSecurity()
        {
            DataCenterContext.RefreshAccountInfo();
        }

        /// <summary>
        /// 客户端一侧的本机连接项：地址（最后一个属性）为本机地址
        /// </summary>
        private bool IsLocalInfoElement(XElement element)
        {
            // Relies on the address being the element's last attribute, so an element without
            // attributes is never local.
            return element.LastAttribute != null && element.LastAttribute.Value == RDPSocketFactory.LocalIP.ToString();
        }

        /// <summary>
        /// 开始共享桌面：共享会话尚未建立时建立，失败则提示
        /// </summary>
        private void StartDesktopShare()
        {
            // A non-empty connect string means the session already exists, so initialisation runs
            // only when it is empty. A failed initialisation queues the error dialog on the UI
            // dispatcher.
            if (string.IsNullOrEmpty(Singleton<DesktopShare>.Instance.OutConnectString) && !Singleton<DesktopShare>.Instance.ShareDesktopInit())
            {
                Application.Current.Dispatcher.BeginInvoke(new Action(this.MessageBoxRemote));
            }
        }

        /// <summary>
        /// 把 RDPInfo.STATUS 中的协助状态报给服务端
        /// </summary>
        private void HandleProtocolTarsUniPacket()
        {
            // A new RDPQuestService is created for each status report.
            new RDPQuestService().DoQuest(RDPQuestFuncNameEnum.status, 5000, 0);
        }

        private void MessageBoxRemote()
        {
            MessageLightDialog.ShowError("桌面共享初始化失败", StringResources.dd(2132801475), MessageBoxButton.OK, false, null);
        }

        private void MessageBoxRemoteA()
        {
            MessageLightDialog.ShowError("桌面共享初始化失败，无法接受远程协助", StringResources.dd(2132801475), MessageBoxButton.OK, false, null);
        }

        private void MessageBoxError()
        {
            MessageLightDialog.ShowError("获取远程协助身份失败", StringResources.dd(2132801475), MessageBoxButton.OK, false, null);
        }

        private void MessageBoxPortNull()
        {
            MessageLightDialog.ShowError("远程协助服务地址或端口为空", StringResources.dd(2132801475), MessageBoxButton.OK, false, null);
        }
    }
}
