/*
 * A Label whose Style tracks the "WrapPanelLabelStyel" resource dynamically.
 */
using System.Windows.Controls;

namespace LANBENOR.Modules.Stock.UserControls.ThousandMarket
{
    public class DigitalLabel:Label
    {
        public DigitalLabel()
        {
            this.SetResourceReference(StyleProperty, "WrapPanelLabelStyel");
        }
    }
}
