/*
 * Carries the payload of one chart event: a command, the mouse position, the chart's monitor data
 * grouped by monitor type, the chart rectangle, an expand direction and an optional selected item.
 * Each value sits in a private field behind a plain get/set property, so a handler can read or
 * replace any of them after construction.
 */
using LANBENOR.Model;
using System;
using System.Windows;

namespace LANBENOR.ChartControls
{
    public class DailyLimitSingleEventArg : EventArgs
    {
        /// <summary>
        /// Keyed by monitor type, each entry holding that type's list of items; null is accepted
        /// and not checked anywhere here.
        /// </summary>
        private System.Collections.Generic.Dictionary<E_MONITOR_TYPE, System.Collections.Generic.List<MonitorItem>> data;
        private CommandEnum command;
        private Point position;
        private MonitorItem selectedItem;
        private Rect chartRect;
        private System.Windows.Controls.ExpandDirection direction;

        /// <summary>
        /// Stores every argument as passed; the dictionary is kept by reference, so a handler that
        /// edits its lists edits the caller's chart data, and SelectedItem stays null unless one is
        /// given.
        /// </summary>
        public DailyLimitSingleEventArg(CommandEnum command, Point point, System.Collections.Generic.Dictionary<E_MONITOR_TYPE, System.Collections.Generic.List<MonitorItem>> data, Rect chartRect, System.Windows.Controls.ExpandDirection direction, MonitorItem selectedItem = null)
        {
            this.Command = command;
            this.Position = point;
            this.Data = data;
            this.ChartRect = chartRect;
            this.Direction = direction;
            this.SelectedItem = selectedItem;
        }

        /// <summary>
        /// 图表数据
        /// </summary>
        public System.Collections.Generic.Dictionary<E_MONITOR_TYPE, System.Collections.Generic.List<MonitorItem>> Data
        {
            get { return data; }
            set { data = value; }
        }
        /// <summary>
        /// 命令
        /// </summary>
        public CommandEnum Command
        {
            get { return command; }
            set { command = value; }
        }
        /// <summary>
        /// 鼠标位置
        /// </summary>
        public Point Position
        {
            get { return position; }
            set { position = value; }
        }
        public Rect ChartRect
        {
            get { return chartRect; }
            set { chartRect = value; }
        }
        public System.Windows.Controls.ExpandDirection Direction
        {
            get { return direction; }
            set { direction = value; }
        }
        public MonitorItem SelectedItem
        {
            get { return selectedItem; }
            set { selectedItem = value; }
        }

    }
}
