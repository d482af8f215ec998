using System.Windows.Controls;

namespace LANBENOR.ControlsLibrary
{
    /// <summary>
    /// 路径选择框
    /// </summary>
    public class SelectPathControl : ContentControl
    {
    }
}
