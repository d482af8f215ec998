/*
 * Shows a strategy's current positions in a tab. Bindable properties for the position list, the
 * held value and two percentage lengths raise PropertyChanged when set, except the list itself:
 * its items notify through ObservableCollection, but assigning a new collection raises nothing.
 * GetStragetyData asks IQuantMarketService for the positions on a trading date and strategy id,
 * then groups the returned entries into one parent row per plate, each holding its stock rows,
 * with the highest plate ratio first. A missing response or a nonzero error code switches the view
 * to the no-position tip.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using LANBENOR.DataCenter;
using System.ComponentModel;
using System.Collections.ObjectModel;
using LANBENOR.Model;
using LANBENOR.DataCenter.Service;
using LANBENOR.Core;
using LANBENOR.Utility;
using LANBENOR.ControlsLibrary;

namespace LANBENOR.Modules.QuantPlatform
{
    /// <summary>
    /// CurrentPositionInfo.xaml 的交互逻辑
    /// </summary>
    public partial class CurrentPositionInfo : UserControl, INotifyPropertyChanged, IStragetyTabInfo
    {
        public CurrentPositionInfo()
        {
            InitializeComponent();
        }        

        #region IStragetyTabInfo 成员
        /// <summary>
        /// The collection is created along with the control, so binding to it never meets null
        /// unless the setter assigns null.
        /// </summary>
        private ObservableCollection<PositionInfoModel> _PositionDataSource = new ObservableCollection<PositionInfoModel>();
        public ObservableCollection<PositionInfoModel> PositionDataSource
        {
            get
            {
                return this._PositionDataSource;
            }
            set
            {
                this._PositionDataSource = value;
            }
        }

        private double _PosValue;
       /// <summary>
       /// 当前手中持仓
       /// </summary>
        public double PosValue
        {
            get
            {
                return _PosValue;
            }
            set
            {
                _PosValue = value;
                // Each setter raises PropertyChanged on every assignment, even when the value has
                // not changed.
                OnPropertyChanged("PosValue");
            }
        }

        private int _PercentValue;
        /// <summary>
        /// 仓位长度
        /// </summary>
        public int PercentValue
        {
            get
            {
                return _PercentValue;
            }
            set
            {
                _PercentValue = value;
                OnPropertyChanged("PercentValue");
            }
        }

        private int _InvertPercentValue;
        /// <summary>
        /// 反向仓位长度
        /// </summary>
        public int InvertPercentValue
        {
            get
            {
                return _InvertPercentValue;
            }
            set
            {
                _InvertPercentValue = value;
                OnPropertyChanged("InvertPercentValue");
            }
        }

        #endregion

        #region INotifyPropertyChanged 成员

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string name)
        {            
            // Nothing is raised when no handler is attached, because the null-conditional call
            // skips the invoke.
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }

        #endregion

        public void GetStragetyData(int iTradingDate, string sStrategyId)
        {
            DataCenterContext.Get<IQuantMarketService>().GetPositionInfoAsync(new PositionInfoReq() { iTradingDate = iTradingDate, sStrategyId = sStrategyId }, response =>
             {
                 List<PositionInfoModel> tempList = new List<PositionInfoModel>();
                // Only a null response or a nonzero ErrorCode leads to the tip; a successful
                // response with no entries does not reach NoPostionDispaly.
                if (null == response || response.ErrorCode != 0)
                {
                    NoPostionDispaly();
                    return;
                }
                PositionInfoRsp tempData = response.Data;
                // Grouping runs only when the data is non-null and its vPositionInfo passes
                // IsNotNullAndEmpty.
                if (tempData != null && tempData.vPositionInfo.IsNotNullAndEmpty())
                {
                    // The group key is an anonymous type that compares both fields. So one plate
                    // name listed with ratios 0.6 and 0.3 forms two groups, and the 0.6 group
                    // comes first.
                    foreach (var group in tempData.vPositionInfo.GroupBy(p => new { PlateName = p.sPlateName, PlateProportion = p.dPlateRatio }).OrderByDescending(p => p.Key.PlateProportion))
                    {
                        PositionInfoModel parent = new PositionInfoModel();
                        parent.PlateName = group.Key.PlateName;
                        // The parent row takes its name and cost percent from the group key, so
                        // every child in the group shares that plate ratio.
                        parent.CostPercent = group.Key.PlateProportion;                        
                        List<PositionInfoModelItem> childItems = new List<PositionInfoModelItem>();
                        foreach (var tempModel in group)
                        {
                            // Each child copies its code, volume, cost price, win/loss ratio, name
                            // and current price from one response entry, keeping the order in
                            // which the response lists them.
                            PositionInfoModelItem child = new PositionInfoModelItem()
                            {
                                sCode = tempModel.sCode,
                                iVolume = tempModel.iVolume,
                                dCostPrice = tempModel.dCostPrice,
                                dWinLossRatio = tempModel.dWinLossRatio,
                                sName = tempModel.sName,
                                dCurretnPrice = tempModel.dCurretnPrice
                            };
                            childItems.Add(child);
                        }
                        parent.ChildItems = childItems;
                        tempList.Add(parent);
                    }                    
                }
                this.Dispatcher.InvokeAsync(delegate
                {
                   
                });

             });
        }
        /// <summary>
        /// 没有持仓显示
        /// </summary>
        void NoPostionDispaly()
        {
            // InvokeAsync queues the visibility changes on the control's dispatcher, so the
            // position grid and list are hidden and the tip is shown on the UI thread wherever the
            // callback ran.
            this.Dispatcher.InvokeAsync(delegate
            {
                this.lineGrid.Visibility = Visibility.Collapsed;
                this.lstDataView.Visibility = Visibility.Collapsed;
                this.tipText.Visibility = Visibility.Visible;
            });
        }

    }
}
