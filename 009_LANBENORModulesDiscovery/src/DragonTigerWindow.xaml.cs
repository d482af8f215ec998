/*
 * Window that sends the given idleId to ILHBService to request its detail. When the callback gets
 * a response, it queues an action on the window's own dispatcher so any UI work runs on the
 * window's thread.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using LANBENOR.ControlsLibrary;
using LANBENOR.DataCenter;
using LANBENOR.DataCenter.Service;
using LANBENOR.Model;

namespace LANBENOR.Modules.Discovery
{
    /// <summary>
    /// DragonTigerWindow.xaml 的交互逻辑
    /// </summary>
    public partial class DragonTigerWindow : AIWindow
    {
        public DragonTigerWindow()
        {
            InitializeComponent();
        }

        public void InitData(string idleId)
        {
            DataCenterContext.Get<ILHBService>().GetLHBIdleDetailAsync(new LHBIdleDetailReq()
            {
                sIdleID =  idleId
            }, rsp =>
            {
                // A null response or a nonzero ErrorCode ends the callback with no feedback to the
                // window.
                if (rsp != null && rsp.ErrorCode == 0)
                {
                    this.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        
                    }));
                }
            });
        }
    }
}
