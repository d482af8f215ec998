using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using LANBENOR.Model;

namespace LANBENOR.Modules.Stare
{
    /// <summary>
    /// Call-auction limit list of the detail window: the stocks at limit-up during the opening
    /// auction, fetched by AuctionLimitViewModel (every minute from 9:00 to 9:30) and shown through
    /// AuctionLimitSortStrategy.
    /// </summary>
    public partial class CallAuctionLimitGrid : UserControl
    {
        private readonly AuctionLimitViewModel viewModel = new AuctionLimitViewModel();

        private readonly AuctionLimitSortStrategy strategy = new AuctionLimitSortStrategy();

        public CallAuctionLimitGrid()
        {
            this.InitializeComponent();
            strategy.dataGrid = dataGrid;
            DataContext = strategy;
            Loaded += (s, e) => viewModel.StartTimer();
            Unloaded += (s, e) => viewModel.StopTimer();
        }

        private bool isDown;

        /// <summary>
        /// Shows the limit-up list (false) or the limit-down list (true) of the opening auction.
        /// </summary>
        public void LoadData(bool isDown = false)
        {
            this.isDown = isDown;
            // A positive type selects the limit-up rows.
            viewModel.AsynGetData(isDown ? 0 : 1, list => Dispatcher.BeginInvoke(new Action(() =>
            {
                strategy.LoadStockList(list);
                strategy.UpdateDataSourceSort(list);
            })));
        }
    }
}
