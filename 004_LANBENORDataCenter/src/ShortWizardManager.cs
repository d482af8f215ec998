/*
 * Toggles a single window that hosts the ShortWizard module and tells registered listeners whether
 * it is shown. GetMaxShowWizardWindow closes the window if it is visible. Otherwise it opens the
 * module in a new window owned by the caller and reports true. The window's Closed handler clears
 * the shared field and reports false. Listeners are kept as owner/callback pairs and are held
 * strongly until they are unregistered.
 */
using LANBENOR.Model;
using System;
using System.Collections.Generic;
using System.Windows;

namespace LANBENOR.DataCenter
{
    /// <summary>
    /// 短线精灵窗口：各窗口的按钮切换它的显示，显示状态变化时通知登记的窗口
    /// </summary>
    public class ShortWizardManager
    {
        private readonly List<KeyValuePair<object, Action<bool>>> notifies = new List<KeyValuePair<object, Action<bool>>>();
        private Window wizardWindow;

        public void RegisterNotify(object owner, Action<bool> notify)
        {
            notifies.Add(new KeyValuePair<object, Action<bool>>(owner, notify));
        }

        public void UnRegisterNotify(object owner, Action<bool> notify)
        {
            // The owner and the callback must both match, and every duplicate of the same pair is
            // removed.
            notifies.RemoveAll(i => i.Key == owner && i.Value == notify);
        }

        public bool IsShowOrHide()
        {
            return wizardWindow != null && wizardWindow.IsVisible;
        }

        /// <summary>
        /// 短线精灵已显示则关闭，否则以 owner 为主窗口打开（模块 ShortWizard）
        /// </summary>
        public void GetMaxShowWizardWindow(Window owner)
        {
            if (IsShowOrHide())
            {
                wizardWindow.Close();
                return;
            }
            IModuleBaseInfo module = ModuleManager.OpenModule(ModuleIdEnum.ShortWizard);
            if (module == null)
                return;
            wizardWindow = new Window { Owner = owner, Content = module, Width = 420, Height = 600, Title = MenuManager.GetMenu(ModuleIdEnum.ShortWizard)?.Name };
            // The field is nulled before Notify runs, so a listener that calls IsShowOrHide
            // already sees false.
            wizardWindow.Closed += (s, e) => { wizardWindow.Content = null; wizardWindow = null; Notify(false); };
            wizardWindow.Show();
            Notify(true);
        }

        private void Notify(bool shown)
        {
            // Notify iterates a snapshot, so a callback may register or unregister while
            // notification is running.
            foreach (var item in notifies.ToArray())
                item.Value(shown);
        }
    }
}
