/*
 * Shows short coloured text tips inside a Panel supplied by the caller. A static list tracks every
 * tip on screen, so a new tip can replace those already in the same panel and Clear can remove
 * them all. Each tip closes on a left click or, unless it must be clicked, after a three-second
 * timer. Closing removes the tip from both its panel and the list.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Threading;

namespace LANBENOR.ControlsLibrary
{
    /// <summary>
    /// 消息提示条：在给定面板里显示一条提示（成功/信息/警告/错误）；
    /// mustClick 为 false 时 3 秒后自动消失，为 true 时点击才消失；Clear 清除所有提示
    /// </summary>
    public class AIMessageTip : Border
    {
        /// <summary>
        /// Tips of every panel share this one static list. Close is the only place that removes an
        /// entry, so a tip stays listed until it is clicked, times out or is cleared.
        /// </summary>
        private static readonly List<AIMessageTip> _shown = new List<AIMessageTip>();

        private readonly Panel _owner;

        private AIMessageTip(string message, Panel owner, Brush foreground, bool mustClick)
        {
            _owner = owner;
            Padding = new Thickness(8, 4, 8, 4);
            Child = new TextBlock { Text = message, Foreground = foreground, TextWrapping = TextWrapping.Wrap };
            MouseLeftButtonDown += (s, e) => Close();
            if (!mustClick)
            {
                var timer = new DispatcherTimer { Interval = TimeSpan.FromSeconds(3) };
                // The timer stops before closing, so it fires at most once.
                timer.Tick += (s, e) => { timer.Stop(); Close(); };
                timer.Start();
            }
        }

        private void Close()
        {
            _owner?.Children.Remove(this);
            _shown.Remove(this);
        }

        /// <param name="replace">true 时先清掉该面板里已有的提示</param>
        private static void Show(string message, Panel panel, Brush foreground, bool replace, bool mustClick)
        {
            if (panel == null) return;
            if (replace)
            {
                // FindAll returns a separate list, so closing tips during the loop does not modify
                // the list being enumerated.
                foreach (var tip in _shown.FindAll(t => t._owner == panel))
                    tip.Close();
            }
            var newTip = new AIMessageTip(message, panel, foreground, mustClick);
            panel.Children.Add(newTip);
            _shown.Add(newTip);
        }

        public static void Success(string message, Panel panel, bool replace = true, bool mustClick = false)
            => Show(message, panel, Brushes.LimeGreen, replace, mustClick);

        /// <summary>
        /// Info differs from the other levels by defaulting mustClick to true, so it stays until
        /// clicked.
        /// </summary>
        public static void Info(string message, Panel panel, bool replace = true, bool mustClick = true)
            => Show(message, panel, Brushes.DodgerBlue, replace, mustClick);

        public static void Warning(string message, Panel panel, bool replace = true, bool mustClick = false)
            => Show(message, panel, Brushes.Orange, replace, mustClick);

        public static void Error(string message, Panel panel, bool replace = true, bool mustClick = false)
            => Show(message, panel, Brushes.Red, replace, mustClick);

        /// <summary>
        /// 清除所有提示
        /// </summary>
        public static void Clear()
        {
            // ToArray takes a snapshot because each Close removes its tip from _shown.
            foreach (var tip in _shown.ToArray())
                tip.Close();
        }
    }
}
