/*
 * Right-side view that follows the selected plate. It keeps the code, name and filter flags for
 * linked views, and shows the name.
 */
using LANBENOR.Model;
using System.Windows.Controls;

namespace LANBENOR.Modules.Discovery
{
    /// <summary>
    /// 复盘板块右侧图：跟随选中的板块（SecCode/StockName 供联动），可过滤 ST 股和新股
    /// </summary>
    public class PlateRightChart : UserControl
    {
        private readonly TextBlock _text = new TextBlock();

        public PlateRightChart()
        {
            Content = _text;
        }

        public string SecCode { get; private set; }

        public string StockName { get; private set; }

        public bool FilterSt { get; private set; }

        public bool FilterNew { get; private set; }

        /// <summary>
        /// A null model clears the code and name and leaves the text empty, but the filter flags
        /// are still stored.
        /// </summary>
        public void ChangeChartModel(BlockDetailInfoModel model, bool filterSt, bool filterNew)
        {
            SecCode = model?.SecCode;
            StockName = model?.StockName;
            FilterSt = filterSt;
            FilterNew = filterNew;
            DataContext = model;
            _text.Text = StockName ?? string.Empty;
        }
    }
}
