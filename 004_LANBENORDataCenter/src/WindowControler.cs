/*
 * Tracks the application's open windows by Uuid, in the order they were registered; a window's
 * position in that list gives its number and title. AddWindow records a window and hooks Closing,
 * Closed and Activated. Activation makes the window MainWindow and shows its view. Closing
 * unregisters the window's module and drops its Uuid, and the closed handler raises WindowClosed
 * and renumbers the remaining windows. All state is static and shared.
 */
using LANBENOR.Model;
using LANBENOR.Utility;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows;
using System.Windows.Threading;

namespace LANBENOR.DataCenter
{
    public delegate void WindowClosedHandle(string Uuid);

    public static class WindowControler
    {
        /// <summary>
        /// A public delegate field that callers assign rather than subscribe to. Window_Closed
        /// calls it with the closed window's Uuid, which may be empty.
        /// </summary>
        public static WindowClosedHandle WindowClosed;
        /// <summary>
        /// Id队列
        /// </summary>
        private static List<string> queueWindowId = new List<string>();
        private static List<string> Queue
        {
            get
            {
                return queueWindowId;
            }
        }
        private static void SetQueue(List<string> list)
        {
            queueWindowId = list;
        }

        private static Window _MainWindow = null;

        /// <summary>
        /// 主窗口
        /// </summary>
        public static Window MainWindow
        {
            get
            {
                if (_MainWindow == null)
                {
                    // With nothing cached, the getter looks the window up with string.Empty as the
                    // id. A null result is not kept, so the lookup repeats on the next read.
                    _MainWindow = GetWindow(string.Empty);
                }

                return _MainWindow;
            }
            set { _MainWindow = value; }
        }

        public static void AddWindow<T>(T window) where T : Window, IWindowInfo
        {
            // Detaching first stops repeated AddWindow calls for the same window from attaching
            // each handler twice.
            window.Closing -= Window_Closing;
            window.Closed -= Window_Closed;
            window.Activated -= Window_Activated;

            // Uuids stay unique in the list, so a second AddWindow for a window only refreshes its
            // handlers and the numbering.
            if (!Queue.Contains(window.Uuid))
                Queue.Add(window.Uuid);

            window.Closing += Window_Closing;
            window.Closed += Window_Closed;
            window.Activated += Window_Activated;

            CheckAmount();
        }

        private static void Window_Closed(object sender, System.EventArgs e)
        {
            if (sender is Window window)
            {
                window.Closed -= Window_Closed;
            }

            if (sender is IWindowInfo view)
            {
                WindowClosed?.Invoke(view.Uuid);
                if (!string.IsNullOrEmpty(view.Uuid))
                {
                  
                  // Only non-empty Uuids reach BuryPointHelper.Delete.
                  Singleton<BuryPointHelper>.Instance.Delete(view.Uuid);
                }
            }

            // Renumbers the remaining windows after Closing has removed this one. Example: with
            // Queue [a, b, c], closing b leaves [a, c], and c is retitled 窗口1.
            CheckAmount();
        }

        private static void Window_Activated(object sender, System.EventArgs e)
        {
            if (sender is Window window)
            {
                // The most recently activated window becomes MainWindow.
                MainWindow = window;
            }

            if (sender is IWindowInfo vm)
            {
                // ShowView is queued on the dispatcher at Render priority instead of running
                // inside the Activated handler. Nothing is queued if there is no current
                // Application.
                Application.Current?.Dispatcher.BeginInvoke(DispatcherPriority.Render, () =>
                {
                    ActiveViews.ViewActiveContext.ShowView(vm.Uuid);
                });
            }
        }

        private static void Window_Closing(object sender, System.EventArgs e)
        {
            // Any sender that is an IModuleBaseInfo with a non-blank Uuid has its module
            // registration dropped, whatever the Window checks below decide.
            IModuleBaseInfo window = sender as IModuleBaseInfo;          
            if (window != null && !string.IsNullOrWhiteSpace(window.Uuid))
            {
                ModuleManager.UnRegisterWindow(window.Uuid);
            }

            if (sender is Window sw)
            {
                if (sender is IWindowInfo view)
                {
                    if (MainWindow == sw)
                    {
                        MainWindow = null;
                    }

                    // Closed stays attached here, so that Window_Closed still runs and does the
                    // renumbering.
                    sw.Closing -= Window_Closing;
                    sw.Activated -= Window_Activated;

                    if (Queue.Contains(view.Uuid) && !string.IsNullOrWhiteSpace(view.Uuid))
                    {
                        Queue.Remove(view.Uuid);
                    }
                        
                }
            }
        }

        public static void CheckAmount()
        {
            foreach (var obj in Application.Current?.Windows)
            {
                if (obj is IWindowInfo item && !string.IsNullOrEmpty(item.Uuid))
                {
                    // Numbers are zero-based list positions. The first registered window is titled
                    // 窗口0, and a window whose Uuid is not in Queue gets -1.
                    int wa = Queue.IndexOf(item.Uuid);
                    item.WindowTitle = string.Format("窗口{0}", wa);
                    item.WindowNo = wa;
                }
            }
        }

        public static string GetMainWindowUuid()
        {
            string uuid = string.Empty;

            // Returns empty when MainWindow is not an IWindowInfo, or when its Uuid is no longer
            // in Queue.
            if (MainWindow is IWindowInfo info && Queue.Contains(info.Uuid))
            {
                uuid = info.Uuid;
            }

            return uuid;
        }

        public static Window GetWindow(string windowId)
        {
            Window result = null;
            foreach (var obj in Application.Current?.Windows)
            {
                // The first window with a matching Uuid wins; the result is null if none matches.
                if (obj is IWindowInfo info && info.Uuid == windowId)
                {
                    result = obj as Window;
                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// Counts the registered Uuids, not Application.Current.Windows.
        /// </summary>
        public static int GetWindowsNum()
        {
            return Queue.Count;
        }

        /// <summary>
        /// 判断窗口是以ShowDialog()方式打开，还是Show()方式打开
        /// </summary>
        public static bool IsModal(this Window window)
        {
            // An extension on Window that reads WPF's non-public _showingAsDialog field by
            // reflection. It returns false if the field cannot be found.
            FieldInfo fieldInfo = typeof(Window).GetField("_showingAsDialog", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            return fieldInfo != null && (bool)fieldInfo.GetValue(window);
        }
    }
}
