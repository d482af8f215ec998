using System.Windows.Controls;

namespace LANBENOR.ControlsLibrary
{
    /// <summary>
    /// F10 资料页中一块内容的边框
    /// </summary>
    public class AIF10ContentBorder : Border
    {
    }
}
