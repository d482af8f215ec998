using System.Windows.Controls;

namespace LANBENOR.ControlsLibrary
{
    /// <summary>
    /// 页签控件，页签为 AiTabItem（Tag 为自选股分组标识）
    /// </summary>
    public class AiTabControl : TabControl
    {
        protected override System.Windows.DependencyObject GetContainerForItemOverride()
        {
            return new AiTabItem();
        }

        protected override bool IsItemItsOwnContainerOverride(object item)
        {
            return item is AiTabItem;
        }
    }
}
