/*
 * Code-behind for the tooltip panel that AvailTendencyChart positions over its grid; it only loads
 * its XAML.
 */
using System.Windows.Controls;

namespace LANBENOR.Modules.QuantPlatform
{
    /// <summary>
    /// Interaction logic for AvailTendencyToolTip
    /// </summary>
    public partial class AvailTendencyToolTip : UserControl
    {
        public AvailTendencyToolTip()
        {
            this.InitializeComponent();
        }
    }
}
