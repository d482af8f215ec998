/*
 * UserControl base giving modules an overridable OnModuleOpened hook that does nothing by default.
 */
using System.Windows.Controls;

namespace LANBENOR.Modules.StockSelection
{
    public class ModuleUserControl : UserControl
    {
        public virtual void OnModuleOpened()
        {
        }
    }
}
