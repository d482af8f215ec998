using System.Windows;
using System.Windows.Controls;
using LANBENOR.Model;
using LANBENOR.Model.ComponetModel;

namespace LANBENOR.ControlsLibrary
{
    /// <summary>
    /// 沪深板块类别条：选中一个板块类别时发出 Selected
    /// </summary>
    public class AIPlateBarForHS : ListBox
    {
        public static readonly RoutedEvent SelectedEvent = EventManager.RegisterRoutedEvent(
            "Selected", RoutingStrategy.Bubble, typeof(GenericRoutedEventHandler<MPlateCategory>), typeof(AIPlateBarForHS));

        public event GenericRoutedEventHandler<MPlateCategory> Selected
        {
            add { AddHandler(SelectedEvent, value); }
            remove { RemoveHandler(SelectedEvent, value); }
        }

        protected override void OnSelectionChanged(SelectionChangedEventArgs e)
        {
            base.OnSelectionChanged(e);
            if (SelectedItem is MPlateCategory category)
                RaiseEvent(new GenericRoutedEventArgs<MPlateCategory>(category, SelectedEvent));
        }
    }
}
