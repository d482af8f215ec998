using System.Windows;

namespace LANBENOR.ControlsLibrary
{
    /// <summary>
    /// 对话框基类：默认在所有者窗口居中，不进任务栏
    /// </summary>
    public class BaseDialog : DialogLight
    {
        public BaseDialog()
        {
            WindowStartupLocation = WindowStartupLocation.CenterOwner;
            ShowInTaskbar = false;
        }
    }
}
