using System.Windows.Controls;

namespace LANBENOR.ControlsLibrary
{
    /// <summary>
    /// 盯盘提醒信息区
    /// </summary>
    public class AlertsInformation : ContentControl, System.IDisposable
    {
        /// <summary>面板关闭时清空提醒内容</summary>
        public void Dispose()
        {
            Content = null;
        }
    }
}
