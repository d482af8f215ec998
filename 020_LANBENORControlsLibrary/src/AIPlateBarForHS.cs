/*
 * Horizontal category bar for the Shanghai and Shenzhen markets. SetTemplate fills BigPlates with
 * three fixed groups and flattens their categories into one horizontal ListBox that shows each
 * sSecName. Selecting an item raises the bubbling Selected routed event, which carries that
 * MPlateCategory. Rebuilding keeps the previous selection by matching code and name, so the same
 * category stays selected across rebuilds.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using LANBENOR.Model;
using LANBENOR.Model.ComponetModel;

namespace LANBENOR.ControlsLibrary
{
    /// <summary>
    /// 沪深板块类别条：按大类（HuShenBigPlate 的顺序）列出板块类别，选中一个类别时发出 Selected
    /// </summary>
    public class AIPlateBarForHS : ContentControl
    {
        public static readonly RoutedEvent SelectedEvent = EventManager.RegisterRoutedEvent(
            "Selected", RoutingStrategy.Bubble, typeof(GenericRoutedEventHandler<MPlateCategory>), typeof(AIPlateBarForHS));

        private readonly ListBox _list = new ListBox { DisplayMemberPath = nameof(MPlateCategory.sSecName) };

        public AIPlateBarForHS()
        {
            var panel = new FrameworkElementFactory(typeof(StackPanel));
            panel.SetValue(StackPanel.OrientationProperty, Orientation.Horizontal);
            _list.ItemsPanel = new ItemsPanelTemplate(panel);
            _list.SelectionChanged += (s, e) =>
            {
                // SelectionChanged also fires when the selection is cleared. The pattern check
                // keeps a null from being raised as a category.
                if (_list.SelectedItem is MPlateCategory category)
                    RaiseEvent(new GenericRoutedEventArgs<MPlateCategory>(category, SelectedEvent));
            };
            Content = _list;
        }

        public event GenericRoutedEventHandler<MPlateCategory> Selected
        {
            add { AddHandler(SelectedEvent, value); }
            remove { RemoveHandler(SelectedEvent, value); }
        }

        /// <summary>大类，下标为 HuShenBigPlate 的值</summary>
        public List<HuShenBigPlateModel> BigPlates { get; } = new List<HuShenBigPlateModel>();

        /// <summary>
        /// 建立类别条；isSelected 为 true 时选中第一个类别（发出 Selected）
        /// </summary>
        public void SetTemplate(ModuleIdEnum moduleId, string singletonId, bool isSelected = false)
        {
            // The previous selection is captured before ItemsSource is replaced, because the old
            // item is not part of the new list.
            var selected = _list.SelectedItem as MPlateCategory;
            // BigPlates is cleared first, so calling SetTemplate again replaces the groups instead
            // of appending to them.
            BigPlates.Clear();
            BigPlates.Add(new HuShenBigPlateModel("沪深", new List<MPlateCategory>
            {
                SortSet("沪深A股", SEC_QUOTE_PCSORT_SET.E_SQPCS_HSASHARE),
                SortSet("上证A股", SEC_QUOTE_PCSORT_SET.E_SQPCS_SHASHARE),
                SortSet("深证A股", SEC_QUOTE_PCSORT_SET.E_SQPCS_SZASHARE),
                SortSet("创业板", SEC_QUOTE_PCSORT_SET.E_SQPCS_SZGEM),
                SortSet("科创板", SEC_QUOTE_PCSORT_SET.E_SQPCS_SHKC),
            }));
            BigPlates.Add(new HuShenBigPlateModel("板块", new List<MPlateCategory>
            {
                SortSet("行业板块", SEC_QUOTE_PCSORT_SET.E_SQPCS_PLATE_HY),
                SortSet("概念板块", SEC_QUOTE_PCSORT_SET.E_SQPCS_PLATE_GN),
                SortSet("地域板块", SEC_QUOTE_PCSORT_SET.E_SQPCS_PLATE_DY),
            }));
            BigPlates.Add(new HuShenBigPlateModel("自选", new List<MPlateCategory>
            {
                new MPlateCategory { sSecName = "自定义", sDtSecCode = string.Empty, sSecType = E_SEC_TYPE.STYPE_PLATE, sMarketNow = string.Empty },
            }));
            var all = BigPlates.SelectMany(b => b.BasePlateCategories).ToList();
            _list.ItemsSource = all;
            // Categories are new objects on every call, so the old selection is found again by
            // sDtSecCode and sSecName rather than by reference. For example, if 概念板块 was selected,
            // the new 概念板块 item is selected in its place.
            var again = selected == null ? null : all.FirstOrDefault(c => c.sDtSecCode == selected.sDtSecCode && c.sSecName == selected.sSecName);
            // With no match and isSelected false, nothing is selected. With no match and
            // isSelected true, the first category, 沪深A股, is chosen.
            if (isSelected || again != null)
                _list.SelectedItem = again ?? all.FirstOrDefault();
        }

        private static MPlateCategory SortSet(string name, SEC_QUOTE_PCSORT_SET set)
        {
            // List categories store the enum member's name as their code, e.g. E_SQPCS_SHKC for
            // 科创板.
            return new MPlateCategory { sSecName = name, sDtSecCode = set.ToString(), sSecType = E_SEC_TYPE.STYPE_LIST_SEC_INDEX };
        }
    }
}
