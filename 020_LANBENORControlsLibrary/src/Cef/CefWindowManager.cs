/*
 * Hides every visible window whose content is a ChromiumWebBrowser on BossComing, and shows the
 * same windows again on BossLeave. The hidden list is the only state the two calls share.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using CefSharp.Wpf;

namespace LANBENOR.ControlsLibrary
{
    /// <summary>
    /// 网页窗口（内容为浏览器的窗口）：老板键来时一起隐藏，离开时把隐藏的重新显示
    /// </summary>
    public class CefWindowManager
    {
        private readonly List<Window> hidden = new List<Window>();

        public void BossComing()
        {
            if (Application.Current == null)
                return;
            // ToList takes a snapshot first, so hiding windows does not disturb the enumeration,
            // and windows that are already hidden are not added again.
            foreach (Window window in Application.Current.Windows.OfType<Window>().Where(w => w.IsVisible && w.Content is ChromiumWebBrowser).ToList())
            {
                hidden.Add(window);
                window.Hide();
            }
        }

        public void BossLeave()
        {
            foreach (Window window in hidden)
                window.Show();
            hidden.Clear();
        }
    }
}
