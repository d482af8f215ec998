/*
 * Shows a list of strategies with thumbnails and, for the selected one, its name, start date,
 * description, key ratios and tab pages. The list arrives either as a crosslink message carrying
 * the selected strategy, the full list and a tab flag, or as a Messenger broadcast under the
 * StrategyInfoChanged token. Both rebuild StrategyDataSource and set the list box selection. The
 * selection handler then fills the header and ratio row and asks each tab whose content implements
 * IStragetyTabInfo to load data for the strategy's start date and id.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Net.Cache;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using LANBENOR.ControlsLibrary;
using LANBENOR.DataCenter;
using LANBENOR.Model;
using LANBENOR.Utility;
using LANBENOR.QuantCore;
using GalaSoft.MvvmLight.Messaging;

namespace LANBENOR.Modules.QuantPlatform
{ 
    public partial class QuantMarketDeatil : AIModuleBase
    {
        /// <summary>
        /// The last model the selection handler acted on; a repeat selection of the same reference
        /// is skipped.
        /// </summary>
        private StrategyInfoModel _selectedStrategyInfo;

        private ObservableCollection<StrategyInfoModel> _strategyDataSource = new ObservableCollection<StrategyInfoModel>();
        public QuantMarketDeatil(ModuleIdEnum moduleId,string windowId)
            : base(moduleId)
        {
            this.InitializeComponent();
            this.SetSingletonID(windowId);
            this.DataContext = this;
            // The token must match the one the main panel sends its downloaded list under.
            Messenger.Default.Register<List<StrategyInfo>>(this, "StrategyInfoChanged", OnStrategyInfoChanged);
        }
        public ObservableCollection<StrategyInfoModel> StrategyDataSource
        {
            get
            {
                return _strategyDataSource;
            }
            set
            {
                _strategyDataSource = value;
            }
        }

        /// <summary>
        /// Anything but the expected Tuple, a null selection or a list flagged by
        /// ObjectExtensions.IsNull is ignored. IndexOf gives -1 for a strategy not in the list,
        /// which leaves nothing selected. A true flag shows the second tab (index 1); the main
        /// panel sets it for a chart click and clears it for the button.
        /// </summary>
        public override void OnCrosslinkedMsg(IMessage msg)
        {
            if (msg == null)
            {
                return;
            }
            var dataPair = msg.MsgContent as Tuple<StrategyInfo, List<StrategyInfo>, bool>;
            if (dataPair != null)
            {
                var selectedStrategyInfo = dataPair.Item1;
                var strategyInfoList = dataPair.Item2;
                if (selectedStrategyInfo == null || ObjectExtensions.IsNull(strategyInfoList))
                {
                    return;
                }

                int index = strategyInfoList.IndexOf(selectedStrategyInfo);
                OnStrategyInfoChanged(strategyInfoList, index);

                if (dataPair.Item3)
                {
                    this.tabControl.SelectedIndex = 1;
                }
                
            }
        }
        /// <summary>
        /// Turns each StrategyInfo into a new model with CloneExp.Trans and keeps the one at
        /// position index for scrolling. With index -1 nothing matches, the selection is cleared
        /// and an empty model is scrolled to.
        /// </summary>
        private void OnStrategyInfoChanged(List<StrategyInfo> strategyInfoList, int index)
        {
            var selectedStrategyInfoModel = new StrategyInfoModel();
            var dataSource = new List<StrategyInfoModel>();

            for (int i = 0; i < strategyInfoList.Count; i++)
            {
                var strategyInfoModel = CloneExp<StrategyInfo, StrategyInfoModel>.Trans(strategyInfoList[i]);
                if (index == i)
                {
                    selectedStrategyInfoModel = strategyInfoModel;
                }

                var bitmapImageSource = new BitmapImage();
                // The thumbnail is decoded 250 pixels high and skips the cache so a changed
                // picture is fetched again. A null or malformed sPicUrl makes the Uri constructor
                // throw, and the packaged default icon is used instead.
                try
                {
                    bitmapImageSource.DecodePixelHeight = 250;
                    bitmapImageSource.BeginInit();
                    bitmapImageSource.UriCachePolicy = new RequestCachePolicy(RequestCacheLevel.NoCacheNoStore);
                    bitmapImageSource.UriSource = new Uri(strategyInfoModel.sPicUrl, UriKind.RelativeOrAbsolute);
                    bitmapImageSource.EndInit();
                }
                catch (Exception ex)
                {
                    bitmapImageSource = new BitmapImage();
                    bitmapImageSource.DecodePixelHeight = 250;
                    bitmapImageSource.BeginInit();
                    bitmapImageSource.UriSource = new Uri(@"pack://application:,,,/LANBENOR.Ressources;component/Images/QuantPlatform/default_icon.png", UriKind.RelativeOrAbsolute);
                    bitmapImageSource.EndInit();
                }
                strategyInfoModel.UrlToImage = bitmapImageSource;
                dataSource.Add(strategyInfoModel);
            }

            // The items are new instances, so when this selection fires the handler its reference
            // check does not stop the header and tab refresh.
            StrategyDataSource.UpdateEx(dataSource);
            this.strategyListBox.SelectedIndex = index;
            this.strategyListBox.ScrollIntoView(selectedStrategyInfoModel);
        }

        /// <summary>
        /// selectedCount is a nullable int, so a null AddedItems fails the test. For a new model
        /// the header and ratios are refreshed, and every TabItem whose Content implements
        /// IStragetyTabInfo gets iStartDate and sStrategyId; other tabs are skipped.
        /// </summary>
        private void OnStrategyInfoChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            var selectedCount = e.AddedItems?.Count;
            if (selectedCount > 0 && e.AddedItems[0] is StrategyInfoModel model)
            {
                if (_selectedStrategyInfo == model)
                {
                    return;
                }
                _selectedStrategyInfo = model;
                OnStrategyInfoChanged(model);
                var controlCollection = this.tabControl.Items;
                if (controlCollection != null && controlCollection.Count > 0)
                {
                    for (int i = 0; i < controlCollection.Count; i++)
                    {
                        var tabItem = controlCollection[i] as TabItem;
                        if (tabItem != null)
                        {
                            var strategyIndex = tabItem.Content as IStragetyTabInfo;
                            strategyIndex?.GetStragetyData(_selectedStrategyInfo.iStartDate,
                                    _selectedStrategyInfo.sStrategyId);
                        }
                    }
                }
            }
            // Marked handled so this routed event goes no further up to ancestor elements.
            e.Handled = true;
        }
        private void OnStrategyInfoChanged(StrategyInfoModel infoModel)
        {
            this.nameText.Text = infoModel.sStrategyName.Trim();
            this.startDateRun.Text = infoModel.sStartDate;
            this.descText.Text = infoModel.sStrategyDesc;
            UpdateIndexInfo(infoModel.stBasicInfo);
        }

        /// <summary>
        /// A null basicInfo leaves the row as it was. Each entry passes the field name, value, a
        /// flag, a .NET format string ("g" general, "P" percent, none for the trade count) and a
        /// second flag to CreateColItem.
        /// </summary>
        private void UpdateIndexInfo(BasicQuantInfo basicInfo)
        {
            if (basicInfo == null)
            {
                return;
            }
            var gFormat = "g";
            var percentageFormat = "P";
            var collectionItems = new List<CollapsibleItemModel>
            {
                 StrategyResults.CreateColItem(nameof(basicInfo.dPnlRatio), basicInfo.dPnlRatio, false, gFormat,false),  //策略收益率
                 StrategyResults.CreateColItem(nameof(basicInfo.dPnlRatioAnnual), basicInfo.dPnlRatioAnnual, false, gFormat,false),  //年化收益率
                 StrategyResults.CreateColItem(nameof(basicInfo.dMaxDrawdownRatio), basicInfo.dMaxDrawdownRatio, true, gFormat,false), //最大回撤

                 StrategyResults.CreateColItem(nameof(basicInfo.dWinRatio), basicInfo.dWinRatio, true, percentageFormat,false), //胜率
                 StrategyResults.CreateColItem(nameof(basicInfo.dWinLossRatio), basicInfo.dWinLossRatio, true, percentageFormat,false), //盈亏比
                 StrategyResults.CreateColItem(nameof(basicInfo.dSharpRatio), basicInfo.dSharpRatio, false, percentageFormat,false), //夏普比

                 StrategyResults.CreateColItem(nameof(basicInfo.dBeta), basicInfo.dBeta, false, percentageFormat,false), //beta
                 StrategyResults.CreateColItem(nameof(basicInfo.dAlpha), basicInfo.dAlpha, false, percentageFormat,false), //alpha
                 StrategyResults.CreateColItem(nameof(basicInfo.iTradeTimes), basicInfo.iTradeTimes, true, null, false), //交易次数

                 StrategyResults.CreateColItem(nameof(basicInfo.dSortino), basicInfo.dSortino, false, gFormat,false), //索提诺比率
                 StrategyResults.CreateColItem(nameof(basicInfo.dInfoRatio), basicInfo.dInfoRatio, false, gFormat,false) //信息比率
            };
            this.basicInfoRow.SetSources(collectionItems);
        }

        /// <summary>
        /// Keeps the list box's current SelectedIndex, not the selected strategy. If the new list
        /// is reordered, the same position is selected, which may now hold a different strategy.
        /// </summary>
        private void OnStrategyInfoChanged(List<StrategyInfo> strategyInfoList)
        {
            var dataInfoList = strategyInfoList;
            if (ObjectExtensions.IsNull(dataInfoList))
            {
                return;
            }
            OnStrategyInfoChanged(dataInfoList, this.strategyListBox.SelectedIndex);
        }
    }
}
