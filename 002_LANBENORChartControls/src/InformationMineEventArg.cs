/*
 * Carries a mark's centre point and its information item to listeners of
 * InformationMineWindowPosition; both properties can be reassigned after construction.
 */
using System;
using System.Windows;
using LANBENOR.Model;

namespace LANBENOR.ChartControls
{
    /// <summary>
    /// 信息地雷标记在图上的位置及其资讯
    /// </summary>
    public class InformationMineEventArg : EventArgs
    {
        public InformationMineEventArg(Point position, InformationMineDataItem item)
        {
            Position = position;
            Item = item;
        }

        public Point Position { get; set; }

        public InformationMineDataItem Item { get; set; }
    }
}
