// Stand-in for Dragablz's TabablzControl (Dragablz, not served): a plain WPF TabControl (no tab dragging or tearing
// out). 019's MainPanel.xaml maps the Dragablz namespace (xmlns:dragablz) without using a type of it; the XAML compiler
// still needs the namespace to exist, and this is the library's main control.
using System.Windows.Controls;

namespace Dragablz
{
    public class TabablzControl : TabControl
    {
    }
}
