/*
 * Shows a grid of quote snapshot rows for one security and keeps it current from a live quote
 * feed. SetData sets the up/down highlight flag from the code, builds the rows for the quote's
 * security type and subscribes to the feed. Feed callbacks and settings changes rebuild the rows
 * for the held quote and post them to the dispatcher. Every path goes through InternelSetData,
 * which keeps _quote as the one subscription key. Dispose drops both the settings handler and the
 * feed subscription.
 */
using LANBENOR.ControlsLibrary;
using LANBENOR.DataCenter;
using LANBENOR.DataCenter.Service;
using LANBENOR.Model;
using LANBENOR.Model.ComponetModel;
using LANBENOR.Modules.Stock.Model;
using LANBENOR.Utility;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace LANBENOR.Modules.Stock
{
    /// <summary>
    /// QuoteSnapshot.xaml 的交互逻辑
    /// </summary>
    public partial class QuoteSnapshot : UserControl, IDisposable
    {
        /// <summary>
        /// 快照数据源
        /// </summary>
        private ObservableCollection<QuoteSnapshotItemModel> DataSource = new ObservableCollection<QuoteSnapshotItemModel>();

        /// <summary>
        /// Holds the list most recently built by InternelSetData. The dispatcher lambda reads this
        /// field when it runs, not when it is queued, so a later build can replace the list before
        /// a posted update applies it.
        /// </summary>
        private List<QuoteSnapshotItemModel> updateDataSource = new List<QuoteSnapshotItemModel>();

        /// <summary>
        /// 快照代码
        /// </summary>
        private SecQuote _quote;

        /// <summary>
        /// 快照展开关闭状态变化
        /// </summary>
        public Action<CommandEnum> OnOpenCloseUpdated;

        /// <summary>
        /// Passed to ConvertConst.GetShowUpDownBackgroundColor when the stock layout is built. It
        /// starts true, is set by SetShowUpDownState on each SetData, and is overwritten by
        /// OnParamUpdated when the global setting changes.
        /// </summary>
        private bool IsShowUpDwon = true;

        /// <summary>
        /// Base data store resolved once in the constructor. Only its SecStatInfoDic is read, to
        /// look up per-security attribute flags for the extra rows on the KC and CYB boards.
        /// </summary>
        private IBaseData _baseData;

        public QuoteSnapshot()
        {
            InitializeComponent();
            // The control is its own binding context, and the rows reach the view only through
            // itemsControl.ItemsSource, so DataSource must keep the same instance for its whole
            // life.
            this.DataContext = this;
            this.itemsControl.ItemsSource = DataSource;
            _baseData = DataCenterContext.Get<IBaseData>();

            // Removing the handler before adding it means this instance is registered with the
            // singleton settings manager only once. Dispose removes it again so the singleton does
            // not keep calling a dead control.
            Singleton<GlobalSettingsManager>.Instance.ParamUpdated -= OnParamUpdated;
            Singleton<GlobalSettingsManager>.Instance.ParamUpdated += OnParamUpdated;
        }

        #region 私有方法
        /// <summary>
        /// Entry point for a new security. The highlight flag must be set first because the stock
        /// layout reads it while building the rows. Passing subscribe = true applies the rows at
        /// once and moves the feed subscription when the code changes.
        /// </summary>
        public void SetData(MQuote quote)
        {
            SetShowUpDownState(quote.SecCode);

            InternelSetData(quote.Snapshot, true);
        }

        /// <summary>
        /// Safe to call before any data is set. In that case only the settings handler is removed,
        /// because with no _quote there is no feed subscription to cancel.
        /// </summary>
        public void Dispose()
        {
            Singleton<GlobalSettingsManager>.Instance.ParamUpdated -= OnParamUpdated;
            if (_quote == null)
                return;
            QuoteCore.UnSubscribe(_quote.sDtSecCode, this, QuoteCallBack);
        }

        /// <summary>
        /// 设置快照展开
        /// </summary>
        public void SetShrink()
        {
            // Only collapses when the button currently shows the collapse title 收起. Calling it on
            // an already collapsed snapshot changes nothing and raises no event.
            if (Bt_More.Title.ToString().Equals("收起"))
            {
                Bt_More.Title = "展开";
                Bt_More.ResourceKey = "Icon_DownArrow";
                OnOpenCloseUpdated?.Invoke(CommandEnum.CloseQuoteSnapshot);
            }
        }

        /// <summary>
        /// Shared by SetData (subscribe = true) and by the feed and settings paths (subscribe =
        /// false). A null quote is ignored, so a settings change before any data is set does
        /// nothing.
        /// </summary>
        private void InternelSetData(SecQuote quote, bool subscribe = false)
        {
            if (null == quote)
                return;
            // Captured before _quote is replaced. It is used both for the code-match check and, on
            // the subscribe path, to unsubscribe the previous code.
            string oldKey = this._quote?.sDtSecCode;

            // Feed and settings updates are accepted only for the code already held. A late
            // callback for a previous security is dropped instead of overwriting the current one.
            if (!subscribe && oldKey != quote.sDtSecCode)//外部订阅 数据code必须和 报价code一致
                return;

            updateDataSource = GnerateSnapshotDataSource(quote);

            // The SetData path changes the bound collection directly. The other paths queue the
            // change with Dispatcher.BeginInvoke, so the collection is changed from the control's
            // dispatcher queue.
            if (subscribe)
                DataSource.UpdateEx(updateDataSource);
            else
                Dispatcher.BeginInvoke(new Action(() => { DataSource.UpdateEx(updateDataSource); }));

            // Stored before the subscription switch, because the Subscribe call below reads the
            // code from _quote.
            this._quote = quote;

            // The subscription moves only when the code changed, so calling SetData again for the
            // same security keeps the existing subscription. On the first call oldKey is null and
            // that null is what gets unsubscribed.
            if (subscribe && oldKey != quote.sDtSecCode)//外部订阅 重置订阅code
            {
                QuoteCore.UnSubscribe(oldKey, this, QuoteCallBack);
                QuoteCore.Subscribe(_quote.sDtSecCode, this, QuoteCallBack);
            }
        }

        /// <summary>
        /// 行情回调
        /// </summary>
        /// <param name="quote"></param>
        private void QuoteCallBack(SecQuote quote)
        {
            // Uses the default subscribe = false, so a feed update only refreshes rows for the
            // code already held and never changes the subscription.
            InternelSetData(quote);
        }

        /// <summary>
        /// 得到快照数据
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private List<QuoteSnapshotItemModel> GnerateSnapshotDataSource(SecQuote data)
        {
            var t = data.StockType;

            // ETF funds and ETF indexes use the fund layout, and indexes and plates use the index
            // layout. Every other type, including all stocks, falls through to the stock layout.
            switch (t)
            {
                case E_SEC_TYPE.CN_ETF_FUND:
                case E_SEC_TYPE.CN_ETF_INDEX:
                    return GnerateFundBondSnapshot(data);
                //指数        
                case E_SEC_TYPE.CN_Index:
                case E_SEC_TYPE.CN_Plate:
                    return GneratePlateIndexSnapshot(data);
                default:
                    return GnerateStockSnapshot(data);
            }
        }
        /// <summary>
        /// 得到股票快照
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private List<QuoteSnapshotItemModel> GnerateStockSnapshot(SecQuote data)
        {
            var sncShotList = new List<QuoteSnapshotItemModel>();

            var lableColor = ConvertConst.normalColor;
            // The price format takes its decimal count from iTpFlag. For example, iTpFlag 2 gives
            // "F2", so 10.5 displays as "10.50".
            var Unit = string.Format("F{0}", data.iTpFlag);
            var TextBrush = ConvertConst.GetShowUpDownBackgroundColor(data, data.fOpen, IsShowUpDwon);
            // When GetShowUpDownBackgroundColor returns a non-transparent background, the text
            // uses the plain number color. Otherwise the text is colored by the sign of open minus
            // previous close, once the session is in continuous auction or an open price exists;
            // before that it stays the plain number color.
            var tempBrush = TextBrush == ConvertConst.TransparentColor ? (data.eSecStatus == SecStatus.CONTINUOUS_AUCTION || data.fOpen != 0) ? GetColor(data.fOpen - data.fClose) : ConvertConst.normalNumberColor : ConvertConst.normalNumberColor;
            // Outside continuous auction a zero open means no price yet, so "--" is shown instead
            // of 0.00. The same zero rule is repeated for most rows below.
            sncShotList.Add(new QuoteSnapshotItemModel { Lable = "今   开 ", LableBrush = lableColor, Text = (data.eSecStatus != SecStatus.CONTINUOUS_AUCTION && data.fOpen == 0) ? "--" : data.fOpen.ToString(Unit), ValueBrush = tempBrush, ValueBackgrounBrush = TextBrush, Unit = "" });


            TextBrush = ConvertConst.GetShowUpDownBackgroundColor(data, data.fMax, IsShowUpDwon);
            tempBrush = TextBrush == ConvertConst.TransparentColor ? (data.eSecStatus == SecStatus.CONTINUOUS_AUCTION || data.fMax != 0) ? GetColor(data.fMax - data.fClose) : ConvertConst.normalNumberColor : ConvertConst.normalNumberColor;

            sncShotList.Add(new QuoteSnapshotItemModel { Lable = "最   高 ", LableBrush = lableColor, Text = (data.eSecStatus != SecStatus.CONTINUOUS_AUCTION && data.fMax == 0) ? "--" : data.fMax.ToString(Unit), ValueBrush = tempBrush, ValueBackgrounBrush = TextBrush, Unit = "" });

            sncShotList.Add(new QuoteSnapshotItemModel { Lable = "昨   收 ", LableBrush = lableColor, Text = (data.eSecStatus != SecStatus.CONTINUOUS_AUCTION && data.fClose == 0) ? "--" : data.fClose.ToString(Unit), ValueBrush = ConvertConst.normalNumberColor, Unit = "" });

            TextBrush = ConvertConst.GetShowUpDownBackgroundColor(data, data.fMin, IsShowUpDwon);
            tempBrush = TextBrush == ConvertConst.TransparentColor ? (data.eSecStatus == SecStatus.CONTINUOUS_AUCTION || data.fMin != 0) ? GetColor(data.fMin - data.fClose) : ConvertConst.normalNumberColor : ConvertConst.normalNumberColor;

            sncShotList.Add(new QuoteSnapshotItemModel { Lable = "最   低 ", LableBrush = lableColor, Text = (data.eSecStatus != SecStatus.CONTINUOUS_AUCTION && data.fMin == 0) ? "--" : data.fMin.ToString(Unit), ValueBrush = tempBrush, ValueBackgrounBrush = TextBrush, Unit = "" });


            // Limit prices show "--" only when zero, whatever the session status. A non-zero upper
            // limit is drawn in the up color, and the lower limit row uses the down color.
            sncShotList.Add(new QuoteSnapshotItemModel { Lable = "涨   停 ", LableBrush = lableColor, Text = (data.fMaxLimit == 0) ? "--" : data.fMaxLimit.ToString(Unit), ValueBrush = data.fMaxLimit == 0 ? ConvertConst.normalColor : ConvertConst.upColor, Unit = "" });
            // fFhsl is scaled by 100 and rounded to two places. For example, 0.01234 becomes
            // "1.23%".
            sncShotList.Add(new QuoteSnapshotItemModel { Lable = "换   手 ", LableBrush = lableColor, Text = (data.eSecStatus != SecStatus.CONTINUOUS_AUCTION && data.fFhsl == 0) ? "--" : (Math.Round(data.fFhsl * 100, 2).ToString("F2") + "%"), ValueBrush = ConvertConst.normalNumberColor, Unit = "" });
            sncShotList.Add(new QuoteSnapshotItemModel { Lable = "跌   停 ", LableBrush = lableColor, Text = (data.fMinLimit == 0) ? "--" : data.fMinLimit.ToString(Unit), ValueBrush = data.fMinLimit == 0 ? ConvertConst.normalColor : ConvertConst.downColor, Unit = "" });
            // Amplitude is (high − low) / previous close × 100. For example, high 11, low 9 and
            // close 10 give "20.00%". A zero close always gives "--", which prevents dividing by
            // zero.
            sncShotList.Add(new QuoteSnapshotItemModel { Lable = "振   幅 ", LableBrush = lableColor, Text = (data.fClose != 0 && (data.eSecStatus == SecStatus.CONTINUOUS_AUCTION || (data.fMax - data.fMin) != 0)) ? (((data.fMax - data.fMin) / data.fClose) * 100).ToString("F2") + "%" : "--", ValueBrush = ConvertConst.normalNumberColor, Unit = "" });
            // Inside volume is drawn in the down color and outside volume (two rows below) in the
            // up color. The 手 unit is attached only when a number is shown, not with the "--"
            // placeholder.
            sncShotList.Add(new QuoteSnapshotItemModel { Lable = "内   盘 ", LableBrush = lableColor, Text = (data.eSecStatus != SecStatus.CONTINUOUS_AUCTION && data.lInside == 0) ? "--" : NumberExtensions.ConvertToChineseUnitNumber(data.lInside), ValueBrush = (data.eSecStatus != SecStatus.CONTINUOUS_AUCTION && data.lInside == 0) ? ConvertConst.normalNumberColor : ConvertConst.downColor, Unit = (data.eSecStatus != SecStatus.CONTINUOUS_AUCTION && data.lInside == 0) ? string.Empty : "手" });
            sncShotList.Add(new QuoteSnapshotItemModel { Lable = "量   比 ", LableBrush = lableColor, Text = (data.eSecStatus != SecStatus.CONTINUOUS_AUCTION && data.fVolumeRatio == 0) ? "--" : data.fVolumeRatio.ToString("F2"), ValueBrush = ConvertConst.normalNumberColor, Unit = "" });
            sncShotList.Add(new QuoteSnapshotItemModel { Lable = "外   盘 ", LableBrush = lableColor, Text = (data.eSecStatus != SecStatus.CONTINUOUS_AUCTION && data.lOutside == 0) ? "--" : NumberExtensions.ConvertToChineseUnitNumber(data.lOutside), ValueBrush = (data.eSecStatus != SecStatus.CONTINUOUS_AUCTION && data.lOutside == 0) ? ConvertConst.normalNumberColor : ConvertConst.upColor, Unit = (data.eSecStatus != SecStatus.CONTINUOUS_AUCTION && data.lOutside == 0) ? string.Empty : "手" });
            sncShotList.Add(new QuoteSnapshotItemModel { Lable = "现   手 ", LableBrush = lableColor, Text = (data.eSecStatus != SecStatus.CONTINUOUS_AUCTION && data.lNowVolume == 0) ? "--" : NumberExtensions.ConvertToChineseUnitNumber(data.lNowVolume), ValueBrush = ConvertConst.normalNumberColor, Unit = (data.eSecStatus != SecStatus.CONTINUOUS_AUCTION && data.lNowVolume == 0) ? string.Empty : "手" });
            sncShotList.Add(new QuoteSnapshotItemModel { Lable = "市盈率 ", LableBrush = lableColor, Text = (data.eSecStatus != SecStatus.CONTINUOUS_AUCTION && data.fSyl == 0) ? "--" : data.fSyl.ToString("F2"), ValueBrush = ConvertConst.normalNumberColor, Unit = "" });
            sncShotList.Add(new QuoteSnapshotItemModel { Lable = "成交量 ", LableBrush = lableColor, Text = (data.eSecStatus != SecStatus.CONTINUOUS_AUCTION && data.lVolume == 0) ? "--" : NumberExtensions.ConvertToChineseUnitNumber(data.lVolume), ValueBrush = ConvertConst.normalNumberColor, Unit = (data.eSecStatus != SecStatus.CONTINUOUS_AUCTION && data.lVolume == 0) ? string.Empty : "手" });
            sncShotList.Add(new QuoteSnapshotItemModel { Lable = "市净率 ", LableBrush = lableColor, Text = (data.eSecStatus != SecStatus.CONTINUOUS_AUCTION && data.fSjl == 0) ? "--" : data.fSjl.ToString("F2"), ValueBrush = ConvertConst.normalNumberColor, Unit = "" });
            sncShotList.Add(new QuoteSnapshotItemModel { Lable = "成交额 ", LableBrush = lableColor, Text = (data.eSecStatus != SecStatus.CONTINUOUS_AUCTION && data.fAmout == 0) ? "--" : NumberExtensions.ConvertToChineseUnitNumber(data.fAmout), ValueBrush = ConvertConst.normalNumberColor, Unit = "" });
            sncShotList.Add(new QuoteSnapshotItemModel { Lable = "流通值 ", LableBrush = lableColor, Text = (data.eSecStatus != SecStatus.CONTINUOUS_AUCTION && data.fCirculationmarketvalue == 0) ? "--" : NumberExtensions.ConvertToChineseUnitNumberEx(data.fCirculationmarketvalue), ValueBrush = ConvertConst.normalNumberColor, Unit = "" });
            // fLtg is multiplied by 10000 before formatting. The share ratio row at the end of
            // this block uses the same scale.
            sncShotList.Add(new QuoteSnapshotItemModel { Lable = "流通股 ", LableBrush = lableColor, Text = (data.eSecStatus != SecStatus.CONTINUOUS_AUCTION && data.fLtg == 0) ? "--" : NumberExtensions.ConvertToChineseUnitNumberEx(data.fLtg * 10000), ValueBrush = ConvertConst.normalNumberColor, Unit = "" });
            sncShotList.Add(new QuoteSnapshotItemModel { Lable = "总市值 ", LableBrush = lableColor, Text = (data.eSecStatus != SecStatus.CONTINUOUS_AUCTION && data.fTotalmarketvalue == 0) ? "--" : NumberExtensions.ConvertToChineseUnitNumberEx(data.fTotalmarketvalue), ValueBrush = ConvertConst.normalNumberColor, Unit = "" });
            // The explicit null check is needed because stOtherData?.lTotalShares == 0 is false
            // when stOtherData is null. The ?? also falls back to "--" if the converter returns
            // null.
            sncShotList.Add(new QuoteSnapshotItemModel { Lable = "总股本 ", LableBrush = lableColor, Text = ((data.eSecStatus != SecStatus.CONTINUOUS_AUCTION && data.stOtherData?.lTotalShares == 0) || data.stOtherData == null) ? "--" : (NumberExtensions.ConvertToChineseUnitNumber(data.stOtherData.lTotalShares) ?? "--"), ValueBrush = ConvertConst.normalNumberColor, Unit = "" });
            // This first ratio row is circulating market value over total market value. The second
            // ratio row is fLtg × 10000 over total shares, with "--" when any operand is zero or
            // missing.
            sncShotList.Add(new QuoteSnapshotItemModel { Lable = "占   比 ", LableBrush = lableColor, Text = data.fTotalmarketvalue == 0 ? "--" : ((data.fCirculationmarketvalue / data.fTotalmarketvalue) * 100).ToString("F2") + "%", ValueBrush = ConvertConst.normalNumberColor, Unit = "" });
            sncShotList.Add(new QuoteSnapshotItemModel { Lable = "占   比 ", LableBrush = lableColor, Text = (data.fLtg == 0 || data.stOtherData == null || data.stOtherData.lTotalShares == 0) ? "--" : (((data.fLtg * 10000) / data.stOtherData.lTotalShares * 100).ToString("F2")) + "%", ValueBrush = ConvertConst.normalNumberColor, Unit = "" });

            // KC-board securities get extra rows for after-hours volume and amount, the minimum
            // price step and the equal-rights flag.
            if (QuoteCore.IsKCType(data.MarketNo, data.StockType, data.sDtSecCode))
            {
                sncShotList.Add(new QuoteSnapshotItemModel { Lable = "盘后量", LableBrush = lableColor, Text = ((data.eSecStatus != SecStatus.CONTINUOUS_AUCTION && data.stOtherData?.lAfterVolume == 0) || data.stOtherData == null) ? "--" : NumberExtensions.ConvertToChineseUnitNumber(data.stOtherData.lAfterVolume), ValueBrush = ConvertConst.normalNumberColor, Unit = ((data.eSecStatus != SecStatus.CONTINUOUS_AUCTION && data.stOtherData?.lAfterVolume == 0) || data.stOtherData == null) ? string.Empty : "手" });
                sncShotList.Add(new QuoteSnapshotItemModel { Lable = "盘后额", LableBrush = lableColor, Text = ((data.eSecStatus != SecStatus.CONTINUOUS_AUCTION && data.stOtherData?.fAfterAmout == 0) || data.stOtherData == null) ? "--" : NumberExtensions.ConvertToChineseUnitNumber(data.stOtherData.fAfterAmout), ValueBrush = ConvertConst.normalNumberColor, Unit = "" });
                // The price step is 10 to the power of −iTpFlag, written with the same format. For
                // example, iTpFlag 2 gives "0.01".
                sncShotList.Add(new QuoteSnapshotItemModel { Lable = "最小价格 ", LableBrush = lableColor, Text = Math.Pow(10, -1 * data.iTpFlag).ToString(Unit), ValueBrush = ConvertConst.normalNumberColor, Unit = "" });

                // The row is added with a default of 是 and kept by reference, so it can be changed
                // after the lookup. If the security has no stat info, the default stays.
                var octome = new QuoteSnapshotItemModel { Lable = "同股同权 ", LableBrush = lableColor, Text = "是", ValueBrush = ConvertConst.normalNumberColor, Unit = "" };
                sncShotList.Add(octome);
                if (_baseData.SecStatInfoDic.TryGetValue(data.sDtSecCode, out SecStatInfo statInfo))
                {
                    //  12	不适用同股同权	Bool	1代表不适用,0代表适用
                    octome.Text = statInfo?.stSecAttr?.mSecAttr?.ContainsKey(12) == true ? "否" : "是";
                }
            }
            // The CYB rows appear only when the global CYB switch is on and the code matches. The
            // first rows repeat the KC block, and two more follow for the control-structure
            // question.
            if (DataCenterContext.IsEnableCYB && QuoteCore.IsCYB(data.sDtSecCode))
            {
                sncShotList.Add(new QuoteSnapshotItemModel { Lable = "盘后量", LableBrush = lableColor, Text = ((data.eSecStatus != SecStatus.CONTINUOUS_AUCTION && data.stOtherData?.lAfterVolume == 0) || data.stOtherData == null) ? "--" : NumberExtensions.ConvertToChineseUnitNumber(data.stOtherData.lAfterVolume), ValueBrush = ConvertConst.normalNumberColor, Unit = ((data.eSecStatus != SecStatus.CONTINUOUS_AUCTION && data.stOtherData?.lAfterVolume == 0) || data.stOtherData == null) ? string.Empty : "手" });
                sncShotList.Add(new QuoteSnapshotItemModel { Lable = "盘后额", LableBrush = lableColor, Text = ((data.eSecStatus != SecStatus.CONTINUOUS_AUCTION && data.stOtherData?.fAfterAmout == 0) || data.stOtherData == null) ? "--" : NumberExtensions.ConvertToChineseUnitNumber(data.stOtherData.fAfterAmout), ValueBrush = ConvertConst.normalNumberColor, Unit = "" });
                sncShotList.Add(new QuoteSnapshotItemModel { Lable = "最小价格 ", LableBrush = lableColor, Text = Math.Pow(10, -1 * data.iTpFlag).ToString(Unit), ValueBrush = ConvertConst.normalNumberColor, Unit = "" });

                var octome = new QuoteSnapshotItemModel { Lable = "同股同权 ", LableBrush = lableColor, Text = "是", ValueBrush = ConvertConst.normalNumberColor, Unit = "" };
                sncShotList.Add(octome);
                if (_baseData.SecStatInfoDic.TryGetValue(data.sDtSecCode, out SecStatInfo statInfo))
                {
                    ////  12	不适用同股同权	Bool	1代表不适用,0代表适用
                    octome.Text = statInfo?.stSecAttr?.mSecAttr?.ContainsKey(12) == true ? "否" : "是";
                }

                // The control-structure question uses two cells: a label row with empty text, then
                // a row with a blank label that holds the answer. The answer defaults to 否.
                var ttem = new QuoteSnapshotItemModel { Lable = "是否具有协议控制架构 ", LableBrush = lableColor, Text = "", ValueBrush = ConvertConst.normalNumberColor, Unit = "" };
                sncShotList.Add(ttem);
                var dtem = new QuoteSnapshotItemModel { Lable = " ", LableBrush = lableColor, Text = "否", ValueBrush = ConvertConst.normalNumberColor, Unit = "" };
                sncShotList.Add(dtem);

                if (_baseData.SecStatInfoDic.TryGetValue(data.sDtSecCode, out SecStatInfo statInfo1))
                {
                    dtem.Text = statInfo?.stSecAttr?.mSecAttr?.ContainsKey(19) == true ? "是" : "否";
                }
            }
            return sncShotList;
        }

        /// <summary>
        /// 得到指数快照
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private List<QuoteSnapshotItemModel> GneratePlateIndexSnapshot(SecQuote data)
        {
            var sncShotList = new List<QuoteSnapshotItemModel>();

            var lableColor = ConvertConst.normalColor;
            var Unit = string.Format("F{0}", data.iTpFlag);
            // Unlike the stock layout, the index layout applies no "--" substitution except for
            // amplitude, so zero values are shown as formatted zeros.
            sncShotList.Add(new QuoteSnapshotItemModel { Lable = "今   开 ", LableBrush = lableColor, Text = data.fOpen.ToString(Unit), ValueBrush = GetColor(data.fOpen - data.fClose), Unit = "" });
            sncShotList.Add(new QuoteSnapshotItemModel { Lable = "最   高 ", LableBrush = lableColor, Text = data.fMax.ToString(Unit), ValueBrush = GetColor(data.fMax - data.fClose), Unit = "" });
            sncShotList.Add(new QuoteSnapshotItemModel { Lable = "昨   收 ", LableBrush = lableColor, Text = data.fClose.ToString(Unit), ValueBrush = ConvertConst.normalNumberColor, Unit = "" });
            sncShotList.Add(new QuoteSnapshotItemModel { Lable = "最   低 ", LableBrush = lableColor, Text = data.fMin.ToString(Unit), ValueBrush = GetColor(data.fMin - data.fClose), Unit = "" });
            sncShotList.Add(new QuoteSnapshotItemModel { Lable = "换   手 ", LableBrush = lableColor, Text = (Math.Round(data.fFhsl * 100, 2).ToString("F2")) + "%", ValueBrush = ConvertConst.normalNumberColor, Unit = "" });
            sncShotList.Add(new QuoteSnapshotItemModel { Lable = "振   幅 ", LableBrush = lableColor, Text = data.fClose == 0 ? "--" : ((data.fMax - data.fMin) / data.fClose * 100).ToString(Unit) + "%", ValueBrush = ConvertConst.normalNumberColor, Unit = "" });
            sncShotList.Add(new QuoteSnapshotItemModel { Lable = "成交量 ", LableBrush = lableColor, Text = NumberExtensions.ConvertToChineseUnitNumber(data.lVolume), ValueBrush = ConvertConst.normalNumberColor, Unit = "" });
            sncShotList.Add(new QuoteSnapshotItemModel { Lable = "成交额 ", LableBrush = lableColor, Text = NumberExtensions.ConvertToChineseUnitNumber(data.fAmout), ValueBrush = ConvertConst.normalNumberColor, Unit = "" });
            sncShotList.Add(new QuoteSnapshotItemModel { Lable = "流通值 ", LableBrush = lableColor, Text = NumberExtensions.ConvertToChineseUnitNumberEx(data.fCirculationmarketvalue), ValueBrush = ConvertConst.normalNumberColor, Unit = "" });
            sncShotList.Add(new QuoteSnapshotItemModel { Lable = "总市值 ", LableBrush = lableColor, Text = NumberExtensions.ConvertToChineseUnitNumberEx(data.fTotalmarketvalue), ValueBrush = ConvertConst.normalNumberColor, Unit = "" });
            sncShotList.Add(new QuoteSnapshotItemModel { Lable = "上涨家 ", LableBrush = lableColor, Text = data.iUpnum.ToString(), ValueBrush = ConvertConst.upColor, Unit = "" });
            sncShotList.Add(new QuoteSnapshotItemModel { Lable = "下跌家 ", LableBrush = lableColor, Text = data.iDownnum.ToString(), ValueBrush = ConvertConst.downColor, Unit = "" });
            // When stOtherData is null, "0" is shown instead of the flat count.
            sncShotList.Add(new QuoteSnapshotItemModel { Lable = "平盘家 ", LableBrush = lableColor, Text = data.stOtherData?.iFlatNum.ToString() ?? "0", ValueBrush = ConvertConst.normalNumberColor, Unit = "" });
            string caled = "";
            // The invariant culture makes exponent notation appear with an E regardless of the
            // user's locale, so the check below is reliable.
            string oldValue = data.fSyl.ToString(CultureInfo.InvariantCulture);
            if (oldValue.Contains("E"))
            {
                // Only the mantissa is kept and formatted, so the exponent is dropped from the
                // display. For example, "1.5E+07" becomes "1.5", which is shown as "1.50".
                int index = oldValue.IndexOf('E');//获取E出现的位置
                oldValue = oldValue.Substring(0, index);
                caled = Convert.ToDouble(oldValue).ToString("F2");
            }
            else
            {
                caled = data.fSyl.ToString("F2");
            }
            sncShotList.Add(new QuoteSnapshotItemModel { Lable = "市盈(动) ", LableBrush = lableColor, Text = caled, ValueBrush = ConvertConst.normalNumberColor, Unit = "" });
            return sncShotList;
        }

        /// <summary>
        /// 债券和基金快照
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private List<QuoteSnapshotItemModel> GnerateFundBondSnapshot(SecQuote data)
        {
            var sncShotList = new List<QuoteSnapshotItemModel>();

            var lableColor = ConvertConst.normalColor;
            var Unit = string.Format("F{0}", data.iTpFlag);

            // The fund layout puts previous close first and open third, unlike the stock layout.
            // Most of its rows have no zero-to-"--" substitution.
            sncShotList.Add(new QuoteSnapshotItemModel { Lable = "昨   收 ", LableBrush = lableColor, Text = data.fClose.ToString(Unit), ValueBrush = ConvertConst.normalNumberColor, Unit = "" });
            sncShotList.Add(new QuoteSnapshotItemModel { Lable = "最   高 ", LableBrush = lableColor, Text = data.fMax.ToString(Unit), ValueBrush = GetColor(data.fMax - data.fClose), Unit = "" });
            sncShotList.Add(new QuoteSnapshotItemModel { Lable = "今   开 ", LableBrush = lableColor, Text = data.fOpen.ToString(Unit), ValueBrush = GetColor(data.fOpen - data.fClose), Unit = "" });
            sncShotList.Add(new QuoteSnapshotItemModel { Lable = "最   低 ", LableBrush = lableColor, Text = data.fMin.ToString(Unit), ValueBrush = GetColor(data.fMin - data.fClose), Unit = "" });
            sncShotList.Add(new QuoteSnapshotItemModel { Lable = "涨   停 ", LableBrush = lableColor, Text = (data.fMaxLimit == 0) ? "--" : data.fMaxLimit.ToString(Unit), ValueBrush = data.fMaxLimit == 0 ? ConvertConst.normalColor : ConvertConst.upColor, Unit = "" });
            sncShotList.Add(new QuoteSnapshotItemModel { Lable = "换   手 ", LableBrush = lableColor, Text = Math.Round(data.fFhsl * 100, 2).ToString("F2") + "%", ValueBrush = ConvertConst.normalNumberColor, Unit = "" });
            sncShotList.Add(new QuoteSnapshotItemModel { Lable = "跌   停 ", LableBrush = lableColor, Text = (data.fMinLimit == 0) ? "--" : data.fMinLimit.ToString(Unit), ValueBrush = data.fMinLimit == 0 ? ConvertConst.normalColor : ConvertConst.downColor, Unit = "" });
            sncShotList.Add(new QuoteSnapshotItemModel { Lable = "振   幅 ", LableBrush = lableColor, Text = data.fClose == 0 ? "--" : ((data.fMax - data.fMin) / data.fClose * 100).ToString(Unit) + "%", ValueBrush = ConvertConst.normalNumberColor, Unit = "" });
            sncShotList.Add(new QuoteSnapshotItemModel { Lable = "内   盘 ", LableBrush = lableColor, Text = NumberExtensions.ConvertToChineseUnitNumber(data.lInside), ValueBrush = ConvertConst.downColor, Unit = "手" });
            sncShotList.Add(new QuoteSnapshotItemModel { Lable = "量   比 ", LableBrush = lableColor, Text = data.fVolumeRatio.ToString("F2"), ValueBrush = ConvertConst.normalNumberColor, Unit = "" });
            sncShotList.Add(new QuoteSnapshotItemModel { Lable = "外   盘 ", LableBrush = lableColor, Text = NumberExtensions.ConvertToChineseUnitNumber(data.lOutside), ValueBrush = ConvertConst.upColor, Unit = "手" });
            sncShotList.Add(new QuoteSnapshotItemModel { Lable = "现   手 ", LableBrush = lableColor, Text = NumberExtensions.ConvertToChineseUnitNumber(data.lNowVolume), ValueBrush = ConvertConst.normalNumberColor, Unit = "手" });

            // Only Item1 of the tuple is used. It is shown as a percentage and colored by its sign
            // through GetColor.
            var t = FormulaCenter.CalculateAppointment(data);
            sncShotList.Add(new QuoteSnapshotItemModel { Lable = "委   比 ", LableBrush = lableColor, Text = t.Item1.ToString("F2") + "%", ValueBrush = GetColor(t.Item1), Unit = "" });
            sncShotList.Add(new QuoteSnapshotItemModel { Lable = "总   手 ", LableBrush = lableColor, Text = NumberExtensions.ConvertToChineseUnitNumber(data.lVolume), ValueBrush = ConvertConst.normalNumberColor, Unit = "手" });

            return sncShotList;
        }

        /// <summary>
        /// 通过浮点型数填写颜色
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private Brush GetColor(float value)
        {
            // Strictly positive values map to the up color, negative values to the down color, and
            // zero to the normal color.
            if (value > 0)
            {
                return ConvertConst.upColor;
            }
            else if (value < 0)
            {
                return ConvertConst.downColor;
            }
            else
            {
                return ConvertConst.normalColor;
            }
        }

        /// <summary>
        /// Values above 0.0001 map to the up color and exactly zero to the normal color. Every
        /// other value, including positives up to 0.0001, maps to the down color.
        /// </summary>
        private Brush GetColor(double value)
        {
            if (value > 0.0001)
            {
                return ConvertConst.upColor;
            }
            else if (value == 0)
            {
                return ConvertConst.normalColor;
            }
            else
            {
                return ConvertConst.downColor;
            }
        }

        private void SetShowUpDownState(string secCode)
        {
            // A null code turns the flag off. The type check below still runs on that same null
            // code.
            if (secCode.IsNull())
            {
                IsShowUpDwon = false;
            }
            var type = ComponetConvert.GetSecType(secCode);
            var marketType = ComponetConvert.GetMarketType(secCode);
            // Only ordinary stocks and special-board securities read the global show-up-down
            // setting. For other types the flag keeps whatever value it already had.
            if (type == E_SEC_TYPE.CN_Stock || type == E_SEC_TYPE.CN_Special_Board)
            {
                IsShowUpDwon = Singleton<GlobalSettingsManager>.Instance.GetShowUpDown();
            }
        }

        //被外部更改 这值
        private void OnParamUpdated(object sender, SettingArgs e)
        {
            // Other configuration types are ignored. For this one the new value is parsed as a
            // boolean and the rows are rebuilt from the held quote through the dispatcher path.
            // When no quote has been set yet, the rebuild does nothing.
            if (e.TargetConfigType == GlobalConfigTypeEnum.ShowUpDown)
            {
                IsShowUpDwon = Convert.ToBoolean(e.Param.ParamValue);
                InternelSetData(_quote);
            }
        }
        #endregion

        #region 事件委托绑定
        /// <summary>
        /// 展开按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Bt_More_Click(object sender, RoutedEventArgs e)
        {
            // The button title is the only record of the expanded or collapsed state. Each click
            // swaps the title and icon and tells the listener to open or close the snapshot. The
            // collapse title 收起 is the same one SetShrink checks.
            if (Bt_More.Title.ToString().Equals("展开"))
            {
                Bt_More.Title = "收起";
                Bt_More.ResourceKey = "Icon_UpArrow";
                OnOpenCloseUpdated?.Invoke(CommandEnum.OpenQuoteSnapshot);
            }
            else
            {
                Bt_More.Title = "展开";
                Bt_More.ResourceKey = "Icon_DownArrow";
                OnOpenCloseUpdated?.Invoke(CommandEnum.CloseQuoteSnapshot);
            }
        }
        #endregion
    }
}
