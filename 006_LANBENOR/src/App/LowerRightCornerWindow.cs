/*
 * Shows one message at a time in a small topmost window at the bottom right of the work area. Show
 * creates and positions the window with the first message, and EnqueueMsg adds further messages.
 * The close button shows the next queued message and closes the window only when the queue is
 * empty. Clicking the content starts its Url through the shell, and IsWindowCloesed becomes true
 * once the window has closed.
 */
using LANBENOR.Model;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;

namespace LANBENOR.App
{
    /// <summary>
    /// 右下角消息弹窗：显示一条消息，关闭时若队列里还有消息则显示下一条；消息带链接时点击内容打开链接
    /// </summary>
    public class LowerRightCornerWindow : Window
    {
        private readonly Queue<CornerWindowModel> messages = new Queue<CornerWindowModel>();
        private readonly TextBlock title = new TextBlock { FontWeight = FontWeights.Bold, Margin = new Thickness(8) };
        private readonly TextBlock content = new TextBlock { TextWrapping = TextWrapping.Wrap, Margin = new Thickness(8) };
        private CornerWindowModel current;

        public bool IsWindowCloesed { get; private set; }

        private LowerRightCornerWindow()
        {
            Width = 300;
            Height = 180;
            Topmost = true;
            ShowInTaskbar = false;
            ResizeMode = ResizeMode.NoResize;
            var close = new Button { Content = "×", HorizontalAlignment = HorizontalAlignment.Right, Width = 24 };
            // The close button advances the queue instead of closing outright.
            close.Click += (s, e) => ShowNextOrClose();
            content.MouseLeftButtonUp += (s, e) =>
            {
                // current is read at click time, so the link follows whichever message is on
                // screen.
                if (!string.IsNullOrEmpty(current?.Url))
                    Process.Start(current.Url);
            };
            var panel = new DockPanel();
            DockPanel.SetDock(close, Dock.Top);
            DockPanel.SetDock(title, Dock.Top);
            panel.Children.Add(close);
            panel.Children.Add(title);
            panel.Children.Add(content);
            Content = panel;
            Closed += (s, e) => IsWindowCloesed = true;
        }

        public static LowerRightCornerWindow Show(CornerWindowModel message)
        {
            var window = new LowerRightCornerWindow();
            window.Display(message);
            Rect area = SystemParameters.WorkArea;
            // Position uses the fixed size set in the constructor. For example, a work area whose
            // right edge is 1920 puts Left at 1620.
            window.Left = area.Right - window.Width;
            window.Top = area.Bottom - window.Height;
            window.Show();
            return window;
        }

        public void EnqueueMsg(CornerWindowModel message)
        {
            // Queued messages appear only when the user presses the close button, and enqueueing
            // does not change what is shown.
            messages.Enqueue(message);
        }

        private void Display(CornerWindowModel message)
        {
            current = message;
            title.Text = message.MessageTitle;
            content.Text = message.MessageContent;
        }

        private void ShowNextOrClose()
        {
            if (messages.Count > 0)
                Display(messages.Dequeue());
            else
                Close();
        }
    }
}
