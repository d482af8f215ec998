/*
 * Contract for app events. EventHandler delegates are registered and removed per AppEventType,
 * then raised by type through Invoke or BeginInvoke with a sender and arguments.
 */
using LANBENOR.Model;
using System;

namespace LANBENOR.DataCenter.Service
{
    /// <summary>
    /// App事件服务
    /// </summary>
    public interface IAppEventService
    {
        void Register(EventHandler action, AppEventType type);
        void UnRegister(EventHandler action, AppEventType type);
        void Invoke(AppEventType type, object sender, EventArgs e);
        void BeginInvoke(AppEventType type, object sender, EventArgs e);
    }
}
