using System.Windows.Controls;

namespace LANBENOR.ControlsLibrary
{
    /// <summary>
    /// 盯盘提醒信息区
    /// </summary>
    public class AlertsInformation : ContentControl
    {
    }
}
