/*
 * Shows main-business composition in two steps. Init asks the server for report dates and selects
 * the first one. Each date selection then asks for product, industry and region rows and adds them
 * all to one list, tagged with their grouping name. A request id is taken when Init runs and
 * carried by every callback. Results whose id no longer matches RequestGuid are dropped, so
 * replies for an earlier security, or replies arriving after ClearData, never reach the screen.
 * Callbacks move onto the UI thread before touching bound data.
 */
using LANBENOR.ControlsLibrary;
using LANBENOR.DataCenter;
using LANBENOR.DataCenter.Service;
using LANBENOR.Model.HttpModel;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace LANBENOR.Modules.Stock
{
    /// <summary>
    /// 主营构成: income and profit by product, industry and region for a chosen report date.
    /// </summary>
    public partial class MainCompositionDtoPanel : AIF10Content, IStockInfo, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public string SecCode { get; set; }

        public string RequestGuid { get; private set; }

        public ObservableCollection<CompositionRow> DataSource { get; } = new ObservableCollection<CompositionRow>();

        /// <summary>
        /// Bound to the no-data hint. Setting it always raises PropertyChanged, even when the value
        /// is unchanged.
        /// </summary>
        private Visibility _NoDataVisibility = Visibility.Collapsed;
        public Visibility NoDataVisibility
        {
            get { return _NoDataVisibility; }
            set { _NoDataVisibility = value; PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(NoDataVisibility))); }
        }

        public MainCompositionDtoPanel()
        {
            InitializeComponent();
            // The panel binds to itself, so DataSource and NoDataVisibility are reachable from the
            // XAML bindings.
            DataContext = this;
        }

        public void Init(string secCode)
        {
            SecCode = secCode;
            RequestGuid = Guid.NewGuid().ToString();
            // The callback compares this local copy, because RequestGuid changes whenever Init or
            // ClearData runs again.
            string guid = RequestGuid;
            DataCenterContext.Get<IHttpF10Service>().GetMainCompositionDtoReportDate(secCode, guid, result =>
            {
                if (guid != RequestGuid)
                    return;
                Dispatcher.BeginInvoke(new Action(() =>
                {
                    CbReportDate.ItemsSource = result?.data?.rows;
                    // Selecting index 0 raises SelectionChanged, which requests the rows. With no
                    // dates, the rows are cleared and the hint is shown.
                    if (result?.data?.rows?.Count > 0)
                        CbReportDate.SelectedIndex = 0;
                    else
                        ClearRows();
                }));
            });
        }

        public void ClearData()
        {
            SecCode = string.Empty;
            // A null id makes every pending callback fail its id check.
            RequestGuid = null;
            CbReportDate.ItemsSource = null;
            ClearRows();
        }

        private void ClearRows()
        {
            DataSource.Clear();
            NoDataVisibility = Visibility.Visible;
        }

        private void CbReportDate_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var date = CbReportDate.SelectedItem as ReportDateRowsItem;
            if (date == null || string.IsNullOrEmpty(SecCode))
                return;
            DataSource.Clear();
            string guid = RequestGuid;
            // Three requests go out together, one per grouping. Each reply appends its rows, so
            // the order in the list follows the order in which replies arrive.
            foreach (MainCompositionDtoType type in new[] { MainCompositionDtoType.Product, MainCompositionDtoType.Industry, MainCompositionDtoType.Regional })
            {
                DataCenterContext.Get<IHttpF10Service>().GetMainCompositionDto(SecCode, date.reportdate, (int)type, guid, result =>
                {
                    if (guid != RequestGuid)
                        return;
                    Dispatcher.BeginInvoke(new Action(() =>
                    {
                        result?.data?.rows?.ForEach(x => DataSource.Add(new CompositionRow { Type = TypeName(type), Item = x }));
                        // The hint is rechecked after every reply. For example, if the product
                        // reply is empty but the region reply has two rows, the hint ends up
                        // hidden.
                        NoDataVisibility = DataSource.Any() ? Visibility.Collapsed : Visibility.Visible;
                    }));
                });
            }
        }

        private static string TypeName(MainCompositionDtoType type)
        {
            switch (type)
            {
                case MainCompositionDtoType.Product: return "按产品";
                case MainCompositionDtoType.Industry: return "按行业";
                // Every value other than product and industry is named as region.
                default: return "按地区";
            }
        }

        /// <summary>
        /// One shown row: its grouping and the server item.
        /// </summary>
        public class CompositionRow
        {
            public string Type { get; set; }

            public MainCompositionDto Item { get; set; }
        }
    }
}
