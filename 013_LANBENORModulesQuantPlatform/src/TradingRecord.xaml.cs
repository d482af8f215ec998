/*
 * A list of trading records with a chart for the selected record. GetStragetyData requests the
 * records for one trading day and strategy through IQuantMarketService and, on success, merges
 * them into TradingInfos on the UI thread. The control is its own DataContext, so the XAML binds
 * to TradingInfos. Selecting an item gives that record and a copy of all records to singleChart.
 * On the first Loaded event that finds items, the first one is selected.
 */
using LANBENOR.ChartControls;
using LANBENOR.ControlsLibrary;
using LANBENOR.Core;
using LANBENOR.DataCenter;
using LANBENOR.Model;
using LANBENOR.Utility;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using LANBENOR.DataCenter.Service;

namespace LANBENOR.Modules.QuantPlatform
{
    /// <summary>
    /// TradingRecord.xaml 的交互逻辑
    /// </summary>
    public partial class TradingRecord : UserControl, INotifyPropertyChanged,IStragetyTabInfo
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string name)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }

        /// <summary>
        /// Keeps the automatic first selection to one time. It stays true if the list is empty when
        /// the control loads.
        /// </summary>
        bool isFirst = true;

        private ObservableCollection<TradingInfo> tradingInfos = new ObservableCollection<TradingInfo>();

        public ObservableCollection<TradingInfo> TradingInfos
        {
            get { return tradingInfos; }
            set { tradingInfos = value; }
        }

        public TradingRecord()
        {
            InitializeComponent();
            this.DataContext = this;
            this.Loaded += TradingRecord_Loaded;
            
        }

        private void TradingRecord_Loaded(object sender, RoutedEventArgs e)
        {
            if(isFirst && listbox.Items.Count>0)
            {
                listbox.SelectedIndex = 0;
                isFirst = false;
            }
        }

        public void GetStragetyData(int iTradingDate,string sStrategyId)
        {
            TradingInfoReq req = new TradingInfoReq
            {
                iTradingDate = iTradingDate,
                sStrategyId = sStrategyId
            };
            // A null response or a non-zero ErrorCode leaves the current records unchanged.
            DataCenterContext.Get<IQuantMarketService>().GetTardingInfoAsync(req, (res) =>
            {
                if(res != null && res.ErrorCode == 0)
                {
                    var data = res.Data;
                    Dispatcher.InvokeAsync(() =>
                    {
                        // Updates the existing collection in place rather than replacing it.
                        // vTradingInfo is passed as null when Data is null.
                        TradingInfos.UpdateEx(data?.vTradingInfo);
                    });
                }
            });
        }

        private void listbox_SelectionChanged(object sender,SelectionChangedEventArgs e)
        {
            if(sender is ListBox)
            {
                ListBox listbox = sender as ListBox;
                TradingInfo tradingInfo = listbox.SelectedItem as TradingInfo;
                if (tradingInfo != null)
                {
                    // A new List copy is passed, so the chart receives a snapshot of the records
                    // rather than the observable collection itself.
                    singleChart.SetData(tradingInfo, new System.Collections.Generic.List<TradingInfo>(TradingInfos));
                }
            }
        }

    }
}
