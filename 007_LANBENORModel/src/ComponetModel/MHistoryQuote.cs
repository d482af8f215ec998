/*
 * Holds one stock's quote as a bindable row. Most figures come as a formatted string for display
 * plus a double twin named ...Sort for ordering. Data enters through the constructors or the two
 * SetData overloads. The snapshot overload fills prices, changes, turnover, market values,
 * multi-day changes and limit-up seal figures. The ranking-quote overload fills trade signals,
 * hot-money and foreign-capital flows, shareholder figures and the amount-to-flow ratio. The
 * ranking-quote constructor computes its price fields itself and does not call SetData, so the two
 * paths write different groups of properties. A missing figure shows "--" and sorts as 0.0, in
 * most cases only for a zero under a non-normal trading status.
 */
using LANBENOR.Model.ComponetModel;
using LANBENOR.Utility;
using System;
using en_SecStatus = LANBENOR.Model.E_SEC_STATUS;
using System.Windows.Media;

namespace LANBENOR.Model.ComponetModel
{
    /// <summary>
    /// 分时标签的股票行情对象
    /// </summary>
    public class MHistoryQuote : ViewModelBase, IStock, IStockRemind
    {
        public int PickUpGroupID { get; set; }
        public int PickUpGroupID1 { get; set; }
        public string ReasonEvent { get; set; }

        public const string NullDisplayString = "--";
        public const double NullNumber = 0;

        public MHistoryQuote()
        {

        }
        public MHistoryQuote(string secCode)
        {
            SecCode = secCode;
        }


        /// <summary>
        /// Builds a row from a historical quote record. SetData first fills the core figures from
        /// stSecQuote. The attribute map then sets the flags, and the optional filters adjust the
        /// limit-up count. The subtraction starts from whatever iUpLimitNum SetData left, so
        /// SetData has to run first.
        /// </summary>
        public MHistoryQuote(SecHisQuote stock, bool filterSt = false, bool filterNew = false)
        {
            SetData(stock.stSecQuote);

            // Only the presence of each key in mSecAttr is tested; the value stored under it is
            // ignored.
            IsSTStock = (stock.stQuoteExt.mSecAttr.ContainsKey(14) || stock.stQuoteExt.mSecAttr.ContainsKey(15));//st股
            IsNewStock = stock.stQuoteExt.mSecAttr.ContainsKey(6);//新股
            // Each filter removes its own share from the limit-up count, and both can apply.
            // Example: with iUpLimitNum 50, iStLimit 5 and iNewLimit 3, both flags true gives 50 -
            // 5 - 3 = 42, and only filterNew gives 47.
            iUpLimitNum = filterSt ? iUpLimitNum - stock.stQuoteExt.iStLimit : iUpLimitNum;
            iUpLimitNum = filterNew ? iUpLimitNum - stock.stQuoteExt.iNewLimit : iUpLimitNum;
        }

        /// <summary>
        /// Builds a constituent row. The snapshot fills the core figures, and the attribute map
        /// sets the ST and new-listing flags the same way as the historical-quote constructor. The
        /// big-order rate then becomes BigOrderVolume and its sort twin.
        /// </summary>
        public MHistoryQuote(ConstituentStock stock)
        {
            SetData(stock.stSecQuote);

            IsSTStock = (stock.mSecAttr.ContainsKey(14) || stock.mSecAttr.ContainsKey(15));//st股
            IsNewStock = stock.mSecAttr.ContainsKey(6);//新股

            // A zero rate is treated as absent: display "--", sort 0.0.
            if (stock.fBigOrderVolumeRate == 0)
            {
                BigOrderVolume = "--";
                BigOrderVolumeSort = 0.0;
            }
            else
            {
                //将科学计数法转为数字类型
                decimal intc = 0;
                // A rate whose default text uses exponent notation is parsed back from that text
                // with NumberStyles.Float, which accepts the exponent part. Any other rate is cast
                // to decimal directly.
                if (stock.fBigOrderVolumeRate.ToString().Contains("E-") || stock.fBigOrderVolumeRate.ToString().Contains("E+"))
                {
                    intc = Convert.ToDecimal(decimal.Parse(stock.fBigOrderVolumeRate.ToString(), System.Globalization.NumberStyles.Float));
                }
                else
                {
                    // An explicit cast to decimal throws OverflowException for NaN, infinity or
                    // values beyond decimal's range, so such a rate stops the constructor here.
                    intc = (decimal)stock.fBigOrderVolumeRate;
                }

                // The display is the rate times 100 with two decimals and no percent sign, while
                // the sort keeps the unscaled rate. Example: 0.1234 shows "12.34" and sorts as
                // 0.1234. Math.Round on decimal rounds half to even by default, so 0.12345 becomes
                // 12.34, not 12.35.
                BigOrderVolume = Math.Round(intc * 100, 2).ToString("F2");
                BigOrderVolumeSort = (double)intc;
            }
        }


        /// <summary>
        /// 根据traceEx排行榜行情构建
        /// </summary>
        public MHistoryQuote(NFQuoteSortDesc quote)
        {
            // A null quote leaves every field at its default, so MarketNo stays 99 and the strings
            // stay null rather than "--".
            if (quote == null)
                return;

            // iTpFlag sets both the price format and the rounding precision below. tpFlag 2 gives
            // "F2", so 10.5 prints "10.50"; tpFlag 3 gives "10.500". Math.Round accepts only 0 to
            // 15 digits, so a tpFlag outside that range throws in the change lines.
            var tpFlag = quote.iTpFlag;
            var stockCodeFormat = "F" + tpFlag;

            // SecCode's setter already parses MarketNo and StockType from the code prefix. The
            // ComponetConvert lines right after overwrite both, so the conversion's results are
            // the ones that remain.
            SecCode = quote.sSecCode;
            StockName = quote.sSecName;
            StockCode = ComponetConvert.GetStockCode(SecCode);
            MarketNo = (int)ComponetConvert.GetMarketType(SecCode);
            StockType = (int)ComponetConvert.GetSecType(SecCode);

            LastPrice = quote.fNow.ToString(stockCodeFormat);//单位 元
            LastPriceSort = quote.fNow;
            // The previous close is hidden only for a zero under a non-normal status. In normal
            // status a zero prints with the price format, for example "0.00".
            PreClosePrice = (quote.eSecStatus != (int)en_SecStatus.TradeStatus_Normal && quote.fPreClose == 0) ? "--" : quote.fPreClose.ToString(stockCodeFormat);
            iUpLimitNum = quote.iUpLimitNum;

            // Both prices are rounded away from zero to tpFlag decimals before subtracting, so the
            // change agrees with the printed prices. Example with tpFlag 2: now 10.126 and
            // previous close 10.004 round to 10.13 and 10.00, giving "0.13". A zero latest price
            // shows "--", and so does an unchanged price outside normal status.
            Change = quote.fNow == 0 || (quote.eSecStatus != (int)en_SecStatus.TradeStatus_Normal && quote.fNow - quote.fPreClose == 0) ? "--" : (Math.Round(quote.fNow, tpFlag, MidpointRounding.AwayFromZero) - Math.Round(quote.fPreClose, tpFlag, MidpointRounding.AwayFromZero)).ToString(stockCodeFormat);
            // Same gate and arithmetic as Change, kept as an unformatted double so the column
            // orders numerically. It is 0.0 exactly where Change shows "--".
            ChangeSort = quote.fNow == 0 || (quote.eSecStatus != (int)en_SecStatus.TradeStatus_Normal && quote.fNow - quote.fPreClose == 0) ? 0.0 : Math.Round(quote.fNow, tpFlag, MidpointRounding.AwayFromZero) - Math.Round(quote.fPreClose, tpFlag, MidpointRounding.AwayFromZero);
            // Percent change is (now - preClose) / preClose * 100, rounded to tpFlag decimals and
            // then printed with F2. For example, 11.00 against 10.00 gives "10.00%". A zero
            // preClose gives "--".
            ChangePct = quote.fNow == 0 || quote.fPreClose == 0 || (quote.eSecStatus != (int)en_SecStatus.TradeStatus_Normal && quote.fNow - quote.fPreClose == 0) ? "--" : Math.Round((quote.fNow - quote.fPreClose) / quote.fPreClose * 100, tpFlag).ToString("F2") + "%";
            // The sort value keeps tpFlag decimals, while the string is cut to two by F2. With
            // tpFlag 3, a move of 10.1234% sorts as 10.123 but shows "10.12%". Math.Round(double,
            // int) rounds half to even here, unlike the away-from-zero rounding in Change.
            ChangePctSort = quote.fNow == 0 || quote.fPreClose == 0 || (quote.eSecStatus != (int)en_SecStatus.TradeStatus_Normal && quote.fNow - quote.fPreClose == 0) ? 0.0 : Math.Round((quote.fNow - quote.fPreClose) / quote.fPreClose * 100, tpFlag);

            // fFhsl is a fraction scaled to percent: 0.0345 shows "3.45%" and sorts as 3.45. In
            // normal status a zero still prints "0.00%"; only a zero under a non-normal status
            // becomes "--".
            TurnoverRatio = (quote.eSecStatus != (int)en_SecStatus.TradeStatus_Normal && quote.fFhsl == 0) ? "--" : Math.Round(quote.fFhsl * 100, 2).ToString("F2") + "%";
            TurnoverRatioSort = (quote.eSecStatus != (int)en_SecStatus.TradeStatus_Normal && quote.fFhsl == 0) ? 0.0 : Math.Round(quote.fFhsl * 100, 2);

            // The volume ratio is rounded to two decimals and shown without a percent sign, so
            // 1.256 shows "1.26" and sorts as 1.26.
            VolRatio = (quote.eSecStatus != (int)en_SecStatus.TradeStatus_Normal && quote.fVolumeRatio == 0) ? "--" : Math.Round(quote.fVolumeRatio, 2).ToString("F2");
            VolRatioSort = (quote.eSecStatus != (int)en_SecStatus.TradeStatus_Normal && quote.fVolumeRatio == 0) ? 0.0 : Math.Round(quote.fVolumeRatio, 2);

            // Amplitude is the day's range over the previous close, in percent; the sort value is
            // not rounded. Example: high 11.0, low 10.0 and previous close 10.0 give "10.00%" and
            // 10.0. A zero previous close always gives "--", so no division by zero takes place. A
            // zero range is hidden only outside normal status.
            Amplitude = (quote.fPreClose == 0 || (quote.eSecStatus != (int)en_SecStatus.TradeStatus_Normal && quote.fHigh - quote.fLow == 0)) ? "--" : ((quote.fHigh - quote.fLow) / quote.fPreClose * 100).ToString("F2") + "%";
            AmplitudeSort = quote.fPreClose == 0 || (quote.eSecStatus != (int)en_SecStatus.TradeStatus_Normal && quote.fHigh - quote.fLow == 0) ? 0.0 : (quote.fHigh - quote.fLow) / quote.fPreClose * 100;

            // Volume, amount and both market values share one rule. They give "--" and 0.0 only
            // when the status is non-normal and the raw value is zero. Otherwise the value goes
            // through ConvertToChineseUnitNumber for display and passes unchanged into the sort
            // field.
            TotalVolumn = (quote.eSecStatus != (int)en_SecStatus.TradeStatus_Normal && quote.lVolume == 0) ? "--" : NumberExtensions.ConvertToChineseUnitNumber(quote.lVolume, -1);
            TotalVolumnSort = (quote.eSecStatus != (int)en_SecStatus.TradeStatus_Normal && quote.lVolume == 0) ? 0.0 : quote.lVolume;

            TotalAmount = (quote.eSecStatus != (int)en_SecStatus.TradeStatus_Normal && quote.fAmout == 0) ? "--" : NumberExtensions.ConvertToChineseUnitNumber(quote.fAmout, -1);
            TotalAmountSort = (quote.eSecStatus != (int)en_SecStatus.TradeStatus_Normal && quote.fAmout == 0) ? 0.0 : quote.fAmout;
            FlowMarketValue = (quote.eSecStatus != (int)en_SecStatus.TradeStatus_Normal && quote.fCirculationmarketvalue == 0) ? "--" : NumberExtensions.ConvertToChineseUnitNumber(quote.fCirculationmarketvalue, -1);
            FlowMarketValueSort = (quote.eSecStatus != (int)en_SecStatus.TradeStatus_Normal && quote.fCirculationmarketvalue == 0) ? 0.0 : quote.fCirculationmarketvalue;

            TotalMarketValue = (quote.eSecStatus != (int)en_SecStatus.TradeStatus_Normal && quote.fTotalmarketvalue == 0) ? "--" : NumberExtensions.ConvertToChineseUnitNumber(quote.fTotalmarketvalue, -1);
            TotalMarketValueSort = (quote.eSecStatus != (int)en_SecStatus.TradeStatus_Normal && quote.fTotalmarketvalue == 0) ? 0.0 : quote.fTotalmarketvalue;
            // Unlike the market values above, this one ignores trading status: any zero
            // real-circulation value shows "--" and sorts as 0.0.
            FlowMarketValueZ = (quote.fRealCirculationvalue == 0) ? "--" : NumberExtensions.ConvertToChineseUnitNumber(quote.fRealCirculationvalue, -1);
            FlowMarketValueZSort = (quote.fRealCirculationvalue == 0) ? 0.0 : quote.fRealCirculationvalue;

            //将科学计数法转为数字类型
            decimal fSealListRatio = 0;
            // Only the negative-exponent "E-" form takes the parsing route here. Any other value,
            // including one printed with "E+", is cast directly.
            if (quote.fSealListRatio.ToString().Contains("E-"))
            {
                fSealListRatio = Convert.ToDecimal(decimal.Parse(quote.fSealListRatio.ToString(), System.Globalization.NumberStyles.Float));
            }
            else
            {
                fSealListRatio = (decimal)quote.fSealListRatio;
            }

            // The ratio is displayed times 100 with a percent sign but sorted as the raw fraction:
            // 0.0567 shows "5.67%" and sorts as 0.0567. A zero under any status gives "--".
            SealAmountRatio = fSealListRatio == decimal.Zero ? "--" : (fSealListRatio * 100).ToString("F2") + "%";
            SealAmountRatioSort = fSealListRatio == decimal.Zero ? 0.0 : (double)fSealListRatio;

            // The seal figures are hidden only when zero, with no status check. The volume ratio
            // prints two decimals with no percent sign.
            SealVolumeRatio = quote.fSealTransactionRadio == 0 ? "--" : quote.fSealTransactionRadio.ToString("F2");
            SealVolumeRatioSort = quote.fSealTransactionRadio == 0 ? 0.0 : quote.fSealTransactionRadio;
            SealAmount = quote.fSealOrderAmount == 0 ? "--" : NumberExtensions.ConvertToChineseUnitNumber(quote.fSealOrderAmount, -1);
            SealAmountSort = quote.fSealOrderAmount == 0 ? 0.0 : quote.fSealOrderAmount;

            // Here limit-up means the latest price and the day's high print identically at tpFlag
            // decimals; no limit price is consulted. Example with tpFlag 2: 10.004 and 10.001 both
            // print "10.00" and count as equal.
            IsUpLimit = quote.fNow.ToString(stockCodeFormat) == quote.fHigh.ToString(stockCodeFormat);
            // string.Contains is ordinal and case-sensitive. Any name holding the uppercase
            // letters "ST" anywhere is flagged, and a name with lowercase "st" is not.
            IsSTStock = quote.sSecName.Contains("ST");
        }

        /// <summary>
        /// 成分股列表
        /// </summary>
        public System.Collections.Generic.List<MHistoryQuote> ConstituentStock
        {
            get { return _constituentStock; }
            set { _constituentStock = value; }
        }
        /// <summary>
        /// Starts as an empty list, so readers get a list rather than null unless a caller assigns
        /// null. The setter stores the given list itself rather than a copy.
        /// </summary>
        private System.Collections.Generic.List<MHistoryQuote> _constituentStock = new System.Collections.Generic.List<MHistoryQuote>();

        /// <summary>
        /// 重叠次数
        /// </summary>
        public int OverlayCount
        {
            get { return _overlayCount; }
            set { _overlayCount = value; }
        }
        /// <summary>
        /// OverlayCount raises no change notification when set, and neither do the IsNewStock,
        /// IsSTStock and IsUpLimit flags further down.
        /// </summary>
        private int _overlayCount;

        #region IStock Members  

        /// <summary>
        /// 根据排行榜行情更新交易信号、资金及股东数据
        /// </summary>
        public void SetData(NFQuoteSortDesc quote)
        {
            // Each signal tag is taken from the quote by reference. iSortid is then written into
            // that same object from its own GetSortValue, so the quote's tag sees the new value
            // too. A null tag is stored as null and skipped.
            stShort = quote.stShort;
            if (stShort != null)
            {
                stShort.iSortid = stShort.GetSortValue();
            }
            stLong = quote.stLong;
            if (stLong != null)
            {
                stLong.iSortid = stLong.GetSortValue();
            }
            stCaopan = quote.stCaopan;
            if (stCaopan != null)
            {
                stCaopan.iSortid = stCaopan.GetSortValue();
            }
            // When the hot-money block is null, the hot-money display and sort fields keep
            // whatever they held before. Reusing a row can therefore leave earlier values in
            // place.
            if (quote.stHotMoneyField != null)
            {
                // Net amount, buy days and direction each use the usual gate: "--" and 0.0 only
                // for a zero under a non-normal status. Direction is rounded to two decimals, so
                // 0.456 shows "0.46" and sorts as 0.46.
                HMNetAmt = (quote.eSecStatus != (int)en_SecStatus.TradeStatus_Normal && quote.stHotMoneyField.dNetAmt == 0) ? "--" : NumberExtensions.ConvertToChineseUnitNumber(quote.stHotMoneyField.dNetAmt, hasRMB: false, isFlag: false, hasNegative: true, unit: -1);
                HMNetAmtSort = (quote.eSecStatus != (int)en_SecStatus.TradeStatus_Normal && quote.stHotMoneyField.dNetAmt == 0) ? 0.0 : quote.stHotMoneyField.dNetAmt;
                HMDaysOfBuy = (quote.eSecStatus != (int)en_SecStatus.TradeStatus_Normal && quote.stHotMoneyField.iDaysOfBuy == 0) ? "--" : quote.stHotMoneyField.iDaysOfBuy.ToString();
                HMDaysOfBuySort = (quote.eSecStatus != (int)en_SecStatus.TradeStatus_Normal && quote.stHotMoneyField.iDaysOfBuy == 0) ? 0.0 : quote.stHotMoneyField.iDaysOfBuy;
                HMDir = (quote.eSecStatus != (int)en_SecStatus.TradeStatus_Normal && quote.stHotMoneyField.fHotMoneyDir == 0) ? "--" : Math.Round(quote.stHotMoneyField.fHotMoneyDir, 2).ToString("F2");
                HMDirSort = (quote.eSecStatus != (int)en_SecStatus.TradeStatus_Normal && quote.stHotMoneyField.fHotMoneyDir == 0) ? 0.0 : Math.Round(quote.stHotMoneyField.fHotMoneyDir, 2);
            }
            // Foreign capital follows the same pattern. A null block keeps the previous values;
            // otherwise net amount and consecutive increase days are gated on status and zero.
            if (quote.stForeignCapitalField != null)
            {
                FMNetAmt = (quote.eSecStatus != (int)en_SecStatus.TradeStatus_Normal && quote.stForeignCapitalField.dNetAmt == 0) ? "--" : NumberExtensions.ConvertToChineseUnitNumber(quote.stForeignCapitalField.dNetAmt, hasRMB: false, isFlag: false, hasNegative: true, unit: -1);
                FMNetAmtSort = (quote.eSecStatus != (int)en_SecStatus.TradeStatus_Normal && quote.stForeignCapitalField.dNetAmt == 0) ? 0.0 : quote.stForeignCapitalField.dNetAmt;
                FMDaysOfAmtIncrease = (quote.eSecStatus != (int)en_SecStatus.TradeStatus_Normal && quote.stForeignCapitalField.iDaysOfAmtIncrease == 0) ? "--" : quote.stForeignCapitalField.iDaysOfAmtIncrease.ToString();
                FMDaysOfAmtIncreaseSort = (quote.eSecStatus != (int)en_SecStatus.TradeStatus_Normal && quote.stForeignCapitalField.iDaysOfAmtIncrease == 0) ? 0.0 : quote.stForeignCapitalField.iDaysOfAmtIncrease;
            }
            // Shareholder count and average holding value are set whether or not the flow blocks
            // exist. Their setters raise a change only when the new text differs.
            lShareholderNum = (quote.eSecStatus != (int)en_SecStatus.TradeStatus_Normal && quote.lShareholderNum == 0) ? "--" : NumberExtensions.ConvertToChineseUnitNumber(quote.lShareholderNum, -1);
            ShareholderNumSort = (quote.eSecStatus != (int)en_SecStatus.TradeStatus_Normal && quote.lShareholderNum == 0) ? 0.0 : quote.lShareholderNum;
            lAvgMarketValue = (quote.eSecStatus != (int)en_SecStatus.TradeStatus_Normal && quote.lAvgMarketValue == 0) ? "--" : NumberExtensions.ConvertToChineseUnitNumber(quote.lAvgMarketValue, -1);
            AvgMarketValueSort = (quote.eSecStatus != (int)en_SecStatus.TradeStatus_Normal && quote.lAvgMarketValue == 0) ? 0.0 : quote.lAvgMarketValue;
            // Unlike the other figures, this ratio is hidden for every non-normal status. It is
            // also hidden whenever the amount or the circulating value is zero, which keeps the
            // division defined.
            if (quote.eSecStatus == (int)en_SecStatus.TradeStatus_Normal && quote.fAmout != 0 && quote.fCirculationmarketvalue != 0)
            {
                // The sort value is the raw fraction and the display is that times 100. Example:
                // amount 2e8 over circulating value 4e9 gives 0.05, shown as "5.00%". The display
                // reads the sort property, so this assignment has to come first.
                AmountFlowPctSort = quote.fAmout / quote.fCirculationmarketvalue;
                AmountFlowPct = (AmountFlowPctSort * 100).ToString("F2") + "%";
            }
            else
            {
                AmountFlowPct = "--";
                AmountFlowPctSort = 0;
            }
        }

        /// <summary>
        /// 根据二进制行情快照更新数据
        /// </summary>
        public void SetData(SecQuote quote)
        {
            // A null snapshot returns at once and leaves every field as it was.
            if (quote == null)
                return;

            // tpFlag plays the same role as in the ranking-quote constructor: it sets both the
            // price format and the rounding digits.
            var tpFlag = quote.iTpFlag;
            var stockCodeFormat = "F" + tpFlag;

            // SecCode is set from sDtSecCode before the ComponetConvert lookups. Those lookups
            // then replace the MarketNo and StockType that SecCode's setter parsed.
            SecCode = quote.sDtSecCode;
            StockName = quote.sSecName;
            StockCode = ComponetConvert.GetStockCode(SecCode);
            MarketNo = (int)ComponetConvert.GetMarketType(SecCode);
            StockType = (int)ComponetConvert.GetSecType(SecCode);

            LastPrice = quote.fNow.ToString(stockCodeFormat);//单位 元
            LastPriceSort = quote.fNow;
            // fClose feeds PreClosePrice and is the base of every change formula below. It is
            // hidden only for a zero under a non-normal status.
            PreClosePrice = (quote.eSecStatus != (int)en_SecStatus.TradeStatus_Normal && quote.fClose == 0) ? "--" : quote.fClose.ToString(stockCodeFormat);
            // Without stOtherData the limit-up count becomes 0, replacing any earlier value.
            iUpLimitNum = quote.stOtherData != null ? quote.stOtherData.iUpLimitNum : 0;

            // This is a nested conditional, but it follows the ranking-quote rule. It shows "--"
            // for a zero latest price, or for an unchanged price outside normal status. Otherwise
            // it shows the difference of the two prices, each rounded away from zero to tpFlag
            // decimals.
            Change = quote.fNow == 0 ? "--" : (quote.eSecStatus == (int)en_SecStatus.TradeStatus_Normal || quote.fNow - quote.fClose != 0) ? (Math.Round(quote.fNow, tpFlag, MidpointRounding.AwayFromZero) - Math.Round(quote.fClose, tpFlag, MidpointRounding.AwayFromZero)).ToString(stockCodeFormat) : "--";
            ChangeSort = quote.fNow == 0 || (quote.eSecStatus != (int)en_SecStatus.TradeStatus_Normal && quote.fNow - quote.fClose == 0) ? 0.0 : Math.Round(quote.fNow, tpFlag, MidpointRounding.AwayFromZero) - Math.Round(quote.fClose, tpFlag, MidpointRounding.AwayFromZero);
            // Percent change divides by fClose, so a zero fClose shows "--". Example with tpFlag
            // 2: now 10.5 against 10.0 gives 5 and "5.00%".
            ChangePct = quote.fNow == 0 || quote.fClose == 0 ? "--" : (quote.eSecStatus == (int)en_SecStatus.TradeStatus_Normal || quote.fNow - quote.fClose != 0) ? Math.Round((quote.fNow - quote.fClose) / quote.fClose * 100, tpFlag).ToString("F2") + "%" : "--";
            ChangePctSort = quote.fNow == 0 || quote.fClose == 0 || (quote.eSecStatus != (int)en_SecStatus.TradeStatus_Normal && quote.fNow - quote.fClose == 0) ? 0.0 : Math.Round((quote.fNow - quote.fClose) / quote.fClose * 100, tpFlag);

            // The display gate is the inverse form of the sort line's: the value prints when
            // status is normal or turnover is nonzero. Only a zero under a non-normal status shows
            // "--".
            TurnoverRatio = (quote.eSecStatus == (int)en_SecStatus.TradeStatus_Normal || quote.fFhsl != 0) ? Math.Round(quote.fFhsl * 100, 2).ToString("F2") + "%" : "--";
            TurnoverRatioSort = (quote.eSecStatus != (int)en_SecStatus.TradeStatus_Normal && quote.fFhsl == 0) ? 0.0 : Math.Round(quote.fFhsl * 100, 2);

            // Same inverted gate as turnover; the ratio prints to two decimals without a percent
            // sign.
            VolRatio = (quote.eSecStatus == (int)en_SecStatus.TradeStatus_Normal || quote.fVolumeRatio != 0) ? Math.Round(quote.fVolumeRatio, 2).ToString("F2") : "--";
            VolRatioSort = (quote.eSecStatus != (int)en_SecStatus.TradeStatus_Normal && quote.fVolumeRatio == 0) ? 0.0 : Math.Round(quote.fVolumeRatio, 2);

            // The range fMax - fMin is taken over fClose, in percent. The zero and status rules
            // match those in the ranking-quote constructor.
            Amplitude = (quote.fClose == 0 || (quote.eSecStatus != (int)en_SecStatus.TradeStatus_Normal && quote.fMax - quote.fMin == 0)) ? "--" : ((quote.fMax - quote.fMin) / quote.fClose * 100).ToString("F2") + "%";
            AmplitudeSort = quote.fClose == 0 || (quote.eSecStatus != (int)en_SecStatus.TradeStatus_Normal && quote.fMax - quote.fMin == 0) ? 0.0 : (quote.fMax - quote.fMin) / quote.fClose * 100;

            TotalVolumn = (quote.eSecStatus != (int)en_SecStatus.TradeStatus_Normal && quote.lVolume == 0) ? "--" : NumberExtensions.ConvertToChineseUnitNumber(quote.lVolume, -1);
            TotalVolumnSort = (quote.eSecStatus != (int)en_SecStatus.TradeStatus_Normal && quote.lVolume == 0) ? 0.0 : quote.lVolume;

            TotalAmount = (quote.eSecStatus != (int)en_SecStatus.TradeStatus_Normal && quote.fAmout == 0) ? "--" : NumberExtensions.ConvertToChineseUnitNumber(quote.fAmout, -1);
            TotalAmountSort = (quote.eSecStatus != (int)en_SecStatus.TradeStatus_Normal && quote.fAmout == 0) ? 0.0 : quote.fAmout;
            FlowMarketValue = (quote.eSecStatus != (int)en_SecStatus.TradeStatus_Normal && quote.fCirculationmarketvalue == 0) ? "--" : NumberExtensions.ConvertToChineseUnitNumber(quote.fCirculationmarketvalue, -1);
            FlowMarketValueSort = (quote.eSecStatus != (int)en_SecStatus.TradeStatus_Normal && quote.fCirculationmarketvalue == 0) ? 0.0 : quote.fCirculationmarketvalue;

            TotalMarketValue = (quote.eSecStatus != (int)en_SecStatus.TradeStatus_Normal && quote.fTotalmarketvalue == 0) ? "--" : NumberExtensions.ConvertToChineseUnitNumber(quote.fTotalmarketvalue, -1);
            TotalMarketValueSort = (quote.eSecStatus != (int)en_SecStatus.TradeStatus_Normal && quote.fTotalmarketvalue == 0) ? 0.0 : quote.fTotalmarketvalue;
            // Here the real circulation value is computed, not read: lActualShares × fNow × 10000,
            // with no status check. Example: 5000 and price 10 give 500,000,000. A missing
            // stOtherData or a zero share count shows "--". A zero price yields 0 and still goes
            // through the converter.
            FlowMarketValueZ = (quote.stOtherData == null || quote.stOtherData.lActualShares == 0) ? "--" : NumberExtensions.ConvertToChineseUnitNumber(quote.stOtherData.lActualShares * quote.fNow * 10000, -1);
            FlowMarketValueZSort = (quote.stOtherData == null || quote.stOtherData.lActualShares == 0) ? 0.0 : quote.stOtherData.lActualShares * quote.fNow * 10000;

            // The five-minute speed is a fraction shown in percent: 0.0123 shows "1.23%". Outside
            // normal status both 0 and -1 are hidden. In normal status they print, so -1 shows
            // "-100.00%".
            fRiseSpeed = (quote.stOtherData != null && (quote.eSecStatus == (int)en_SecStatus.TradeStatus_Normal || quote.stOtherData.fFiveMinChangeSpeed != 0) && (quote.eSecStatus == (int)en_SecStatus.TradeStatus_Normal || quote.stOtherData.fFiveMinChangeSpeed != -1)) ? Math.Round(quote.stOtherData.fFiveMinChangeSpeed * 100, 2).ToString("F2") + "%" : "--";
            // This mirrors the display gate in negated form: 0.0 for a missing stOtherData, or for
            // 0 or -1 under a non-normal status.
            fRiseSpeedSort = quote.stOtherData == null || (quote.eSecStatus != (int)en_SecStatus.TradeStatus_Normal && quote.stOtherData.fFiveMinChangeSpeed == 0) || (quote.eSecStatus != (int)en_SecStatus.TradeStatus_Normal && quote.stOtherData.fFiveMinChangeSpeed == -1) ? 0.0 : Math.Round(quote.stOtherData.fFiveMinChangeSpeed * 100, 2);

            // The multi-day changes compare the latest price with fDay5Preclose, fDay10Preclose or
            // fDay20Preclose, with no status check. Example with tpFlag 2: now 11 against
            // fDay5Preclose 10 gives "10.00%". An exactly unchanged price shows "--" even in
            // normal trading, as does a zero latest price or a zero base.
            Change5Pct = quote.stOtherData != null && quote.fNow != 0 && quote.stOtherData.fDay5Preclose != 0 && quote.fNow - quote.stOtherData.fDay5Preclose != 0 ? Math.Round((quote.fNow - quote.stOtherData.fDay5Preclose) / quote.stOtherData.fDay5Preclose * 100, tpFlag).ToString("F2") + "%" : "--";
            Change10Pct = quote.stOtherData != null && quote.fNow != 0 && quote.stOtherData.fDay10Preclose != 0 && quote.fNow - quote.stOtherData.fDay10Preclose != 0 ? Math.Round((quote.fNow - quote.stOtherData.fDay10Preclose) / quote.stOtherData.fDay10Preclose * 100, tpFlag).ToString("F2") + "%" : "--";
            Change20Pct = quote.stOtherData != null && quote.fNow != 0 && quote.stOtherData.fDay20Preclose != 0 && quote.fNow - quote.stOtherData.fDay20Preclose != 0 ? Math.Round((quote.fNow - quote.stOtherData.fDay20Preclose) / quote.stOtherData.fDay20Preclose * 100, tpFlag).ToString("F2") + "%" : "--";
            // The sort twins use the negated gate and the same rounding to tpFlag decimals, so 0.0
            // appears exactly where the strings show "--".
            Change5PctSort = quote.stOtherData == null || quote.fNow == 0 || quote.stOtherData.fDay5Preclose == 0 || quote.fNow - quote.stOtherData.fDay5Preclose == 0 ? 0.0 : Math.Round((quote.fNow - quote.stOtherData.fDay5Preclose) / quote.stOtherData.fDay5Preclose * 100, tpFlag);
            Change10PctSort = quote.stOtherData == null || quote.fNow == 0 || quote.stOtherData.fDay10Preclose == 0 || quote.fNow - quote.stOtherData.fDay10Preclose == 0 ? 0.0 : Math.Round((quote.fNow - quote.stOtherData.fDay10Preclose) / quote.stOtherData.fDay10Preclose * 100, tpFlag);
            Change20PctSort = quote.stOtherData == null || quote.fNow == 0 || quote.stOtherData.fDay20Preclose == 0 || quote.fNow - quote.stOtherData.fDay20Preclose == 0 ? 0.0 : Math.Round((quote.fNow - quote.stOtherData.fDay20Preclose) / quote.stOtherData.fDay20Preclose * 100, tpFlag);

            // Limit-up here needs an exact floating-point match of the latest price with
            // fMaxLimit, and of the first bid price vBuyp[0] with it too. An empty bid list means
            // not limit-up.
            IsUpLimit = quote.fNow == quote.fMaxLimit && quote.vBuyp.Count > 0 && quote.vBuyp[0] == quote.fMaxLimit;
            // These locals share names with the seal properties, which is why the assignments at
            // the end go through this. All four stay 0 unless one of the two limit branches runs.
            double SealAmountRatio = 0, SealAmount = 0, SealVolume = 0, SealVolumeRatio = 0;
            // This repeats the IsUpLimit test. vBuyv[0] is read on the strength of vBuyp's count
            // alone, so the volume list must hold an entry whenever the price list does.
            if (quote.fNow == quote.fMaxLimit && quote.vBuyp.Count > 0 && quote.vBuyp[0] == quote.fMaxLimit)
            {
                SealVolume = quote.vBuyv[0];
                // Seal amount is volume × price × 100. The two ratios divide by fLtg (then by 100)
                // and by lVolume, and each is 0 when its divisor is not positive. Example: 50,000
                // at 11.00 gives 55,000,000. With fLtg 100,000 the amount ratio is 50,000 /
                // 100,000 / 100 = 0.005, and with lVolume 200,000 the volume ratio is 0.25.
                SealAmount = SealVolume * quote.vBuyp[0] * 100;
                SealAmountRatio = quote.fLtg > 0 ? SealVolume / (double)quote.fLtg / 100 : 0;
                SealVolumeRatio = quote.lVolume > 0 ? SealVolume / quote.lVolume : 0;
            }
            // The limit-down branch mirrors the limit-up one on the first sell level, with every
            // figure negated, so negative values mark a sell-side seal. It runs second, so if both
            // tests hold, its values win.
            if (quote.fNow == quote.fMinLimit && quote.vSellp.Count > 0 && quote.vSellp[0] == quote.fMinLimit)
            {
                SealVolume = quote.vSellv[0];
                SealAmount = -SealVolume * quote.vSellp[0] * 100;
                SealAmountRatio = quote.fLtg > 0 ? -SealVolume / (double)quote.fLtg / 100 : 0;
                SealVolumeRatio = quote.lVolume > 0 ? -SealVolume / quote.lVolume : 0;
            }
            // A zero result, including the case where neither branch ran, shows "--" and sorts as
            // 0.0. The amount ratio is displayed times 100: 0.005 shows "0.50%", while the sort
            // keeps 0.005.
            this.SealAmountRatio = SealAmountRatio == 0 ? "--" : (SealAmountRatio * 100).ToString("F2") + "%";
            this.SealAmountRatioSort = SealAmountRatio == 0 ? 0.0 : SealAmountRatio;
            // The volume ratio prints as a plain two-decimal number, so 0.25 shows "0.25", or
            // "-0.25" on the sell side.
            this.SealVolumeRatio = SealVolumeRatio == 0 ? "--" : SealVolumeRatio.ToString("F2");
            this.SealVolumeRatioSort = SealVolumeRatio == 0 ? 0.0 : SealVolumeRatio;
            this.SealAmount = SealAmount == 0 ? "--" : NumberExtensions.ConvertToChineseUnitNumber(SealAmount, hasRMB: false, isFlag: false, hasNegative: true, unit: -1);
            this.SealAmountSort = SealAmount == 0 ? 0.0 : SealAmount;
        }
        /// <summary>
        /// 是否为新股
        /// </summary>
        public bool IsNewStock
        {
            get { return _isNewStock; }
            set { _isNewStock = value; }
        }
        private bool _isNewStock;

        /// <summary>
        /// 是否是ST股
        /// </summary>
        public bool IsSTStock
        {
            get { return _isSTStock; }
            set { _isSTStock = value; }
        }
        private bool _isSTStock;
        /// <summary>
        /// 是否涨停
        /// </summary>
        public bool IsUpLimit
        {
            get { return _isUpLimit; }
            set { _isUpLimit = value; }
        }
        private bool _isUpLimit;

        /// <summary>
        /// 股票二进制快照数据
        /// </summary>
        public SecQuote Snapshot
        {
            get { return _snapshot; }
            set
            {
                // Storing the snapshot only raises a change. It does not run SetData, so the
                // derived figures are not refreshed from it.
                _snapshot = value;
                this.OnPropertyChanged("Snapshot");
            }
        }
        private SecQuote _snapshot;

        /// <summary>
        /// sdtcode 带交易所代码
        /// </summary>
        public string SecCode
        {
            get { return _secCode; }
            set
            {
                // The prefix parse runs before this notification. Listeners of SecCode therefore
                // find MarketNo and StockType already updated, each having raised its own change
                // first.
                _secCode = value;
                UpdateMarketNoAndStockType();
                this.OnPropertyChanged("SecCode");
            }
        }
        private string _secCode;

        /// <summary>
        /// 纯代码
        /// </summary>
        public string StockCode
        {
            get { return _stockCode; }
            set
            {
                _stockCode = value;
                this.OnPropertyChanged("StockCode");
            }
        }
        private string _stockCode;

        /// <summary>
        /// 股票名称
        /// </summary>
        public string StockName
        {
            get { return _stockName; }
            set
            {
                _stockName = value;
                this.OnPropertyChanged("StockName");
            }
        }
        private string _stockName;

        /// <summary>
        /// 股票类型
        /// </summary>
        public int StockType
        {
            get { return _stockType; }
            set
            {
                _stockType = value;
                this.OnPropertyChanged("StockType");
            }
        }
        private int _stockType;


        /// <summary>
        /// 市场（交易所类型）（0非上市 1沪市 2深市 3指数 99其他）
        /// </summary>
        public int MarketNo
        {
            get { return _marketNo; }
            set
            {
                _marketNo = value;
                this.OnPropertyChanged("MarketNo");
            }
        }
        /// <summary>
        /// Starts at 99, so a row whose code never parses keeps this value until SecCode's prefix
        /// parses or a SetData path assigns it.
        /// </summary>
        private int _marketNo = 99;

        /// <summary>
        /// 涨幅
        /// </summary>
        public string ChangePct
        {
            get { return _changePct; }
            set
            {
                _changePct = value;
                this.OnPropertyChanged("ChangePct");
            }
        }
        private string _changePct;

        /// <summary>
        /// 涨跌
        /// </summary>
        public string Change
        {
            get { return _change; }
            set
            {
                _change = value;
                this.OnPropertyChanged("Change");
            }
        }
        private string _change;

        /// <summary>
        /// 最新价
        /// </summary>
        public string LastPrice
        {
            get { return _lastPrice; }
            set
            {
                _lastPrice = value;
                this.OnPropertyChanged("LastPrice");
            }
        }
        private string _lastPrice;

        /// <summary>
        /// 昨收价
        /// </summary>
        public string PreClosePrice
        {
            get { return _preClosePrice; }
            set
            {
                _preClosePrice = value;
                this.OnPropertyChanged("PreClosePrice");
            }
        }
        private string _preClosePrice;
        /// <summary>
        /// 主力净买
        /// </summary>
        public string MainNetBuy
        {
            get { return _mainNetBuy; }
            set
            {
                _mainNetBuy = value;
                this.OnPropertyChanged("MainNetBuy");
            }
        }
        private string _mainNetBuy;

        /// <summary>
        /// 主力净买额
        /// </summary>
        public string MainNetBuyAmount
        {
            get { return _mainNetBuyAmount; }
            set
            {
                _mainNetBuyAmount = value;
                this.OnPropertyChanged("MainNetBuyAmount");
            }
        }
        private string _mainNetBuyAmount;
        /// <summary>
        /// 主力买入
        /// </summary>
        public string MajorBuyAmount
        {
            get { return _majorBuyAmount; }
            set
            {
                _majorBuyAmount = value;
                this.OnPropertyChanged("MajorBuyAmount");
            }
        }
        private string _majorBuyAmount;
        /// <summary>
        /// 主力卖出
        /// </summary>
        public string MajorSellAmount
        {
            get { return _majorSellAmount; }
            set
            {
                _majorSellAmount = value;
                this.OnPropertyChanged("MajorSellAmount");
            }
        }
        private string _majorSellAmount;
        /// <summary>
        /// 主力净买量
        /// </summary>
        public string MainNetBuyVol
        {
            get { return _mainNetBuyVol; }
            set
            {
                _mainNetBuyVol = value;
                this.OnPropertyChanged("MainNetBuyVol");
            }
        }
        private string _mainNetBuyVol;
        /// <summary>
        /// 主力买入量
        /// </summary>
        public string MajorBuyVol
        {
            get { return _majorBuyVol; }
            set
            {
                _majorBuyVol = value;
                this.OnPropertyChanged("MajorBuyVol");
            }
        }
        private string _majorBuyVol;
        /// <summary>
        /// 主力卖出量
        /// </summary>
        public string MajorSellVol
        {
            get { return _majorSellVol; }
            set
            {
                _majorSellVol = value;
                this.OnPropertyChanged("MajorSellVol");
            }
        }
        private string _majorSellVol;

        /// <summary>
        /// 主力净买率
        /// </summary>
        public string MainNetBuyPct
        {
            get { return _mainNetBuyPct; }
            set
            {
                _mainNetBuyPct = value;
                this.OnPropertyChanged("MainNetBuyPct");
            }
        }
        private string _mainNetBuyPct;
        /// <summary>
        /// 5分钟涨幅
        /// </summary>
        public string ChangePctMin5
        {
            get { return _changePctMin5; }
            set
            {
                _changePctMin5 = value;
                this.OnPropertyChanged("ChangePctMin5");
            }
        }
        private string _changePctMin5;
        /// <summary>
        /// 10分钟涨幅
        /// </summary>
        public string ChangePctMin10
        {
            get { return _changePctMin10; }
            set
            {
                _changePctMin10 = value;
                this.OnPropertyChanged("ChangePctMin10");
            }
        }
        private string _changePctMin10;
        /// <summary>
        /// 15分钟涨幅
        /// </summary>
        public string ChangePctMin15
        {
            get { return _changePctMin15; }
            set
            {
                _changePctMin15 = value;
                this.OnPropertyChanged("ChangePctMin15");
            }
        }
        private string _changePctMin15;

        /// <summary>
        /// 换手率
        /// </summary>
        public string TurnoverRatio
        {
            get { return _turnoverRatio; }
            set
            {
                _turnoverRatio = value;
                this.OnPropertyChanged("TurnoverRatio");
            }
        }
        private string _turnoverRatio;
        /// <summary>
        /// 换手率（自由流通股）
        /// </summary>
        public string TurnoverRatioZ
        {
            get { return _turnoverRatioZ; }
            set
            {
                _turnoverRatioZ = value;
                this.OnPropertyChanged("TurnoverRatioZ");
            }
        }
        private string _turnoverRatioZ;
        /// <summary>
        /// 量比
        /// </summary>
        public string VolRatio
        {
            get { return _volRatio; }
            set
            {
                _volRatio = value;
                this.OnPropertyChanged("VolRatio");
            }
        }
        private string _volRatio;
        /// <summary>
        /// 预约
        /// </summary>
        public string Appointment
        {
            get { return _appointment; }
            set
            {
                _appointment = value;
                this.OnPropertyChanged("Appointment");
            }
        }
        private string _appointment;

        /// <summary>
        /// 振幅
        /// </summary>
        public string Amplitude
        {
            get { return _amplitude; }
            set
            {
                _amplitude = value;
                this.OnPropertyChanged("Amplitude");
            }
        }
        private string _amplitude;
        /// <summary>
        /// 总量
        /// </summary>
        public string TotalVolumn
        {
            get { return _Volumn; }
            set
            {
                _Volumn = value;
                this.OnPropertyChanged("TotalVolumn");
            }
        }
        private string _Volumn;

        /// <summary>
        /// 总金额
        /// </summary>
        public string TotalAmount
        {
            get { return _amount; }
            set
            {
                _amount = value;
                this.OnPropertyChanged("TotalAmount");
            }
        }
        private string _amount;

        /// <summary>
        /// 市盈率
        /// </summary>
        public string PE
        {
            get { return _pe; }
            set
            {
                _pe = value;
                this.OnPropertyChanged("PE");
            }
        }
        private string _pe;

        /// <summary>
        /// 流通股本
        /// </summary>
        public string FlowEquity
        {
            get { return _flowEquity; }
            set
            {
                _flowEquity = value;
                this.OnPropertyChanged("FlowEquity");
            }
        }
        private string _flowEquity;

        /// <summary>
        /// 流通市值
        /// </summary>
        public string FlowMarketValue
        {
            get { return _flowMarketValue; }
            set
            {
                _flowMarketValue = value;
                this.OnPropertyChanged("FlowMarketValue");
            }
        }
        private string _flowMarketValue;
        /// <summary>
        /// 流通市值(自由流通)
        /// </summary>
        public string FlowMarketValueZ
        {
            get { return _flowMarketValueZ; }
            set
            {
                _flowMarketValueZ = value;
                this.OnPropertyChanged("FlowMarketValueZ");
            }
        }
        private string _flowMarketValueZ;

        /// <summary>
        /// 总股本
        /// </summary>
        public string TotalEquity
        {
            get { return _totalEquity; }
            set
            {
                _totalEquity = value;
                this.OnPropertyChanged("TotalEquity");
            }
        }
        private string _totalEquity;

        /// <summary>
        /// 委买总量
        /// </summary>
        public string TotalBidVol
        {
            get { return _totalBidVol; }
            set
            {
                _totalBidVol = value;
                this.OnPropertyChanged("TotalBidVol");
            }
        }
        private string _totalBidVol;

        /// <summary>
        /// 委卖总量
        /// </summary>
        public string TotalOfferVol
        {
            get { return _totalOfferVol; }
            set
            {
                _totalOfferVol = value;
                this.OnPropertyChanged("TotalOfferVol");
            }
        }
        private string _totalOfferVol;

        /// <summary>
        /// 委买总额
        /// </summary>
        public string TotalBidMoney
        {
            get { return _totalBidMoney; }
            set
            {
                _totalBidMoney = value;
                this.OnPropertyChanged("TotalBidMoney");
            }
        }
        private string _totalBidMoney;

        /// <summary>
        /// 委卖总额
        /// </summary>
        public string TotalOfferMoney
        {
            get { return _totalOfferMoney; }
            set
            {
                _totalOfferMoney = value;
                this.OnPropertyChanged("TotalOfferMoney");
            }
        }
        private string _totalOfferMoney;

        /// <summary>
        /// 总市值
        /// </summary>
        public string TotalMarketValue
        {
            get { return _totalMarketValue; }
            set
            {
                _totalMarketValue = value;
                this.OnPropertyChanged("TotalMarketValue");
            }
        }
        private string _totalMarketValue;

        /// <summary>
        /// 每股收益（每股盈余）
        /// </summary>
        public string PerProfit
        {
            get { return _perProfit; }
            set
            {
                _perProfit = value;
                this.OnPropertyChanged("PerProfit");
            }
        }
        private string _perProfit;

        /// <summary>
        /// 市净率
        /// </summary>
        public string PB
        {
            get { return _pb; }
            set
            {
                _pb = value;
                this.OnPropertyChanged("PB");
            }
        }
        private string _pb;

        /// <summary>
        /// 上下影线
        /// </summary>
        public string UpDownDistribution
        {
            get { return _upDownDistribution; }
            set
            {
                _upDownDistribution = value;
                this.OnPropertyChanged("UpDownDistribution");
            }
        }
        private string _upDownDistribution;

        /// <summary>
        /// 上下影线控制
        /// </summary>
        public MUpDownControl UpDown
        {
            get { return _upDown; }
            set
            {
                _upDown = value;
                this.OnPropertyChanged("UpDown");
            }
        }
        private MUpDownControl _upDown;

        /// <summary>
        /// 5日涨幅
        /// </summary>
        public string Change5Pct
        {
            get { return _change5Pct; }
            set
            {
                _change5Pct = value;
                this.OnPropertyChanged("Change5Pct");
            }
        }
        private string _change5Pct;

        /// <summary>
        /// 10日涨幅
        /// </summary>
        public string Change10Pct
        {
            get { return _change10Pct; }
            set
            {
                _change10Pct = value;
                this.OnPropertyChanged("Change10Pct");
            }
        }
        private string _change10Pct;

        /// <summary>
        /// 20日涨幅
        /// </summary>
        public string Change20Pct
        {
            get { return _change20Pct; }
            set
            {
                _change20Pct = value;
                this.OnPropertyChanged("Change20Pct");
            }
        }
        private string _change20Pct;

        /// <summary>
        /// 成交额流通比
        /// </summary>
        public string AmountFlowPct
        {
            get { return _amountFlowPct; }
            set
            {
                _amountFlowPct = value;
                this.OnPropertyChanged("AmountFlowPct");
            }
        }
        private string _amountFlowPct;

        /// <summary>
        /// 时间戳
        /// </summary>
        public Int32 Timestamp
        {
            get { return _timestamp; }
            set
            {
                _timestamp = value;
                this.OnPropertyChanged("Timestamp");
            }
        }
        private Int32 _timestamp;

        /// <summary>
        /// 背景
        /// </summary>
        public System.Windows.Media.Brush RemindBackground
        {
            get { return _remindBackground; }
            set
            {
                _remindBackground = value;
                this.OnPropertyChanged("RemindBackground");
            }
        }
        private System.Windows.Media.Brush _remindBackground;

        /// <summary>
        /// 是否超过配置的阈值
        /// </summary>
        public bool IsWorthChanged
        {
            get { return _isWorthChanged; }
            set
            {
                _isWorthChanged = value;
                this.OnPropertyChanged("IsWorthChanged");
            }
        }
        private bool _isWorthChanged;
        /// <summary>
        /// 是否为融资融券标的
        /// </summary>
        public bool IsMarginTrade
        {
            get { return _isMarginTrade; }
            set
            {
                _isMarginTrade = value;
                this.OnPropertyChanged("IsMarginTrade");
            }
        }
        private bool _isMarginTrade;

        /// <summary>
        /// 板块类型
        /// </summary>
        public PlateTypeEnum PlateType
        {
            get { return _plateType; }
            set
            {
                _plateType = value;
                this.OnPropertyChanged("PlateType");
            }
        }
        private PlateTypeEnum _plateType;

        /// <summary>
        /// 板块上涨家数
        /// </summary>
        public int UpNum
        {
            get { return _upNum; }
            set
            {
                _upNum = value;
                this.OnPropertyChanged("UpNum");
            }
        }
        private int _upNum;

        /// <summary>
        /// 板块下跌家数
        /// </summary>
        public int DownNum
        {
            get { return _downNum; }
            set
            {
                _downNum = value;
                this.OnPropertyChanged("DownNum");
            }
        }
        private int _downNum;

        /// <summary>
        /// 板块持平家数
        /// </summary>
        public int FlatNum
        {
            get { return _flatNum; }
            set
            {
                _flatNum = value;
                this.OnPropertyChanged("FlatNum");
            }
        }
        private int _flatNum;

        /// <summary>
        /// 板块名称
        /// </summary>
        public string PlateName
        {
            get { return _plateName; }
            set
            {
                _plateName = value;
                this.OnPropertyChanged("PlateName");
            }
        }
        private string _plateName;

        /// <summary>
        /// 行业板块代码
        /// </summary>
        public string WindPlateCode
        {
            get { return _windPlateCode; }
            set
            {
                _windPlateCode = value;
                this.OnPropertyChanged("WindPlateCode");
            }
        }
        private string _windPlateCode;

        /// <summary>
        /// 行业板块名称
        /// </summary>
        public string WindPlateName
        {
            get { return _windPlateName; }
            set
            {
                _windPlateName = value;
                this.OnPropertyChanged("WindPlateName");
            }
        }
        private string _windPlateName;


        /// <summary>
        /// 板块代码 非行业板块代码 多个用/分割 自定义板块则取自定义板块
        /// </summary>
        public string PlateCode
        {
            get { return _plateCode; }
            set
            {
                _plateCode = value;
                this.OnPropertyChanged("PlateCode");
            }
        }
        private string _plateCode;

        /// <summary>
        /// 涨停数
        /// </summary>
        public int iUpLimitNum
        {
            get { return _iUpLimitNum; }
            set
            {
                _iUpLimitNum = value;
                this.OnPropertyChanged(() => this.iUpLimitNum);
            }
        }
        private int _iUpLimitNum;

        /// <summary>
        /// 大单净买强度
        /// </summary>
        public string NetBuyStrength
        {
            get { return _netBuyStrength; }
            set
            {
                _netBuyStrength = value;
                this.OnPropertyChanged(() => this.NetBuyStrength);
            }
        }
        private string _netBuyStrength;

        /// <summary>
        /// 封单额
        /// </summary>
        public string SealAmount
        {
            get { return _sealAmount; }
            set
            {
                _sealAmount = value;
                this.OnPropertyChanged(() => this.SealAmount);
            }
        }
        private string _sealAmount;

        /// <summary>
        /// 封单量与成交量之比
        /// </summary>
        public string SealVolumeRatio
        {
            get { return _sealVolumeRatio; }
            set
            {
                _sealVolumeRatio = value;
                this.OnPropertyChanged(() => this.SealVolumeRatio);
            }
        }
        private string _sealVolumeRatio;
        /// <summary>
        /// 封单额占比
        /// </summary>
        public string SealAmountRatio
        {
            get { return _sealAmountRatio; }
            set
            {
                _sealAmountRatio = value;
                this.OnPropertyChanged(() => this.SealAmountRatio);
            }
        }
        private string _sealAmountRatio;

        /// <summary>
        /// 是否是自定义板块
        /// </summary>
        public bool IsCustomPlate
        {
            get { return _isCustomPlate; }
            set
            {
                _isCustomPlate = value;
                this.OnPropertyChanged(() => this.IsCustomPlate);
            }
        }
        private bool _isCustomPlate;

        /// <summary>
        /// 叠加股票数量
        /// </summary>
        public string OvlayStocks
        {
            get { return _ovlayStocks; }
            set
            {
                _ovlayStocks = value;
                this.OnPropertyChanged(() => this.OvlayStocks);
            }
        }
        private string _ovlayStocks;

        /// <summary>
        /// 是否选中
        /// </summary>
        public bool IsChecked
        {
            get { return _isChecked; }
            set
            {
                _isChecked = value;
                this.OnPropertyChanged(() => this.IsChecked);
            }
        }
        private bool _isChecked;

        /// <summary>
        /// 连续打板
        /// </summary>
        public string Continue
        {
            get { return _continue; }
            set
            {
                _continue = value;
                this.OnPropertyChanged(() => this.Continue);
            }
        }
        private string _continue;

        /// <summary>
        /// n日连板
        /// </summary>
        public string MDayNLimit
        {
            get { return _mDayNLimit; }
            set
            {
                _mDayNLimit = value;
                this.OnPropertyChanged(() => this.MDayNLimit);
            }
        }
        private string _mDayNLimit;

        /// <summary>
        /// 大单均量
        /// </summary>
        public string BigOrderVolume
        {
            get { return _BigOrderVolume; }
            set
            {
                _BigOrderVolume = value;
                this.OnPropertyChanged(() => this.BigOrderVolume);
            }
        }
        private string _BigOrderVolume;


        /// <summary>
        /// 涨速
        /// </summary>
        public string fRiseSpeed
        {
            get
            {
                return this._fRiseSpeed;
            }
            set
            {
                _fRiseSpeed = value;
                this.OnPropertyChanged("fRiseSpeed");
            }
        }
        private string _fRiseSpeed;

        /// <summary>
        /// 股东数量
        /// </summary>
        public string lShareholderNum
        {
            get
            {
                return this._shareholderNum;
            }
            set
            {
                // The setter compares strings by value and skips the notification when the text is
                // unchanged. The average-value, hot-money and foreign-capital properties below,
                // including the two rank integers, follow the same rule.
                if (value != this._shareholderNum)
                {
                    this._shareholderNum = value;
                    this.OnPropertyChanged("lShareholderNum");
                }
            }
        }
        private string _shareholderNum;

        /// <summary>
        /// 户均市值
        /// </summary>
        public string lAvgMarketValue
        {
            get
            {
                return this._avgMarketValue;
            }
            set
            {
                if (value != this._avgMarketValue)
                {
                    this._avgMarketValue = value;
                    this.OnPropertyChanged("lAvgMarketValue");
                }
            }
        }
        private string _avgMarketValue;

        /// <summary>
        /// 游资净额
        /// </summary>
        public string HMNetAmt
        {
            get
            {
                return this._HMNetAmt;
            }
            set
            {
                if (value != this._HMNetAmt)
                {
                    this._HMNetAmt = value;
                    this.OnPropertyChanged("HMNetAmt");
                }
            }
        }
        private string _HMNetAmt;


        /// <summary>
        /// 游资净额排名
        /// </summary>
        public int HMNetRank
        {
            get
            {
                return this._HMNetRank;
            }
            set
            {
                if (value != this._HMNetRank)
                {
                    this._HMNetRank = value;
                    this.OnPropertyChanged("HMNetRank");
                }
            }
        }
        private int _HMNetRank;

        /// <summary>
        /// 游资连续增仓天数
        /// </summary>
        public string HMDaysOfBuy
        {
            get
            {
                return this._HMDaysOfBuy;
            }
            set
            {
                if (value != this._HMDaysOfBuy)
                {
                    this._HMDaysOfBuy = value;
                    this.OnPropertyChanged("HMDaysOfBuy");
                }
            }
        }
        private string _HMDaysOfBuy;

        /// <summary>
        /// 游资方向
        /// </summary>
        public string HMDir
        {
            get
            {
                return this._HMDir;
            }
            set
            {
                if (this._HMDir != value)
                {
                    this._HMDir = value;
                    this.OnPropertyChanged("HMDir");
                }
            }
        }
        private string _HMDir;

        /// <summary>
        /// 外资净额
        /// </summary>
        public string FMNetAmt
        {
            get
            {
                return this._FMNetAmt;
            }
            set
            {
                if (value != this._FMNetAmt)
                {
                    this._FMNetAmt = value;
                    this.OnPropertyChanged("FMNetAmt");
                }
            }
        }
        private string _FMNetAmt;

        /// <summary>
        /// 外资净额排名
        /// </summary>
        public int FMNetRank
        {
            get
            {
                return this._FMNetRank;
            }
            set
            {
                if (value != this._FMNetRank)
                {
                    this._FMNetRank = value;
                    this.OnPropertyChanged("FMNetRank");
                }
            }
        }
        private int _FMNetRank;

        /// <summary>
        /// 外资连续增仓天数
        /// </summary>
        public string FMDaysOfAmtIncrease
        {
            get
            {
                return this._FMDaysOfAmtIncrease;
            }
            set
            {
                if (value != this._FMDaysOfAmtIncrease)
                {
                    this._FMDaysOfAmtIncrease = value;
                    this.OnPropertyChanged("FMDaysOfAmtIncrease");
                }
            }
        }
        private string _FMDaysOfAmtIncrease;

        /// <summary>
        /// 订阅序号  用于排序 跨天直接重新排序
        /// </summary>
        public int OrderRank
        {
            // OrderRank raises no change notification when set.
            get
            {
                return this._orderID;
            }
            set
            {
                this._orderID = value;
            }
        }
        private int _orderID;

        private int _pushTag;
        /// <summary>
        /// 写入推送队列的标记,0:表示该订阅为推送成功.大于0:表示该订阅为推送失败   1:股票没有被订阅  2:订阅股票数太多没有订阅上  
        /// </summary>
        public int PushTag
        {
            get
            {
                return this._pushTag;
            }
            set
            {
                this._pushTag = value;
                this.OnPropertyChanged("PushTag");
            }
        }

        /// <summary>
        /// 短线交易信号
        /// </summary>
        public stLongShortTag stShort
        {
            get
            {
                return this._stShort;
            }
            // The three signal tags are stored as given, without notification. In this class only
            // SetData(NFQuoteSortDesc) writes them, and it fills iSortid on each non-null tag.
            set
            {
                this._stShort = value;
            }
        }
        private stLongShortTag _stShort;
        /// <summary>
        /// 长线交易信号
        /// </summary>
        public stLongShortTag stLong
        {
            get
            {
                return this._stLong;
            }
            set
            {
                this._stLong = value;
            }
        }
        private stLongShortTag _stLong;
        /// <summary>
        /// 操盘线交易信号
        /// </summary>
        public stLongShortTag stCaopan
        {
            get
            {
                return this._stCaopan;
            }
            set
            {
                this._stCaopan = value;
            }
        }
        private stLongShortTag _stCaopan;

        /// <summary>
        /// Each ...Sort property from here on is the numeric twin of a display string and holds 0.0
        /// where the string shows "--". Unlike the strings, they raise no change notification.
        /// </summary>
        private double _lastPriceSort;
        public double LastPriceSort
        {
            get
            {
                return this._lastPriceSort;
            }
            set
            {
                this._lastPriceSort = value;
            }
        }

        private double _changeSort;
        public double ChangeSort
        {
            get
            {
                return this._changeSort;
            }
            set
            {
                this._changeSort = value;
            }
        }

        private double _changePctSort;
        public double ChangePctSort
        {
            get
            {
                return this._changePctSort;
            }
            set
            {
                this._changePctSort = value;
            }
        }

        private double _turnoverRatioSort;
        public double TurnoverRatioSort
        {
            get
            {
                return this._turnoverRatioSort;
            }
            set
            {
                this._turnoverRatioSort = value;
            }
        }
        private double _volRatioSort;
        public double VolRatioSort
        {
            get
            {
                return this._volRatioSort;
            }
            set
            {
                this._volRatioSort = value;
            }
        }

        private double _amplitudeSort;
        public double AmplitudeSort
        {
            get
            {
                return this._amplitudeSort;
            }
            set
            {
                this._amplitudeSort = value;
            }
        }

        private double _totalVolumnSort;
        public double TotalVolumnSort
        {
            get
            {
                return this._totalVolumnSort;
            }
            set
            {
                this._totalVolumnSort = value;
            }
        }

        private double _totalAmountSort;
        public double TotalAmountSort
        {
            get
            {
                return this._totalAmountSort;
            }
            set
            {
                this._totalAmountSort = value;
            }
        }

        private double _flowMarketValueSort;
        public double FlowMarketValueSort
        {
            get
            {
                return this._flowMarketValueSort;
            }
            set
            {
                this._flowMarketValueSort = value;
            }
        }

        private double _totalMarketValueSort;
        public double TotalMarketValueSort
        {
            get
            {
                return this._totalMarketValueSort;
            }
            set
            {
                this._totalMarketValueSort = value;
            }
        }

        /// <summary>
        /// Both the ranking-quote constructor and the snapshot SetData write this, from different
        /// sources. One reads fRealCirculationvalue; the other computes lActualShares × fNow ×
        /// 10000.
        /// </summary>
        private double _flowMarketValueZSort;
        public double FlowMarketValueZSort
        {
            get
            {
                return _flowMarketValueZSort;
            }
            set
            {
                _flowMarketValueZSort = value;
            }
        }

        private double _sealAmountRatioSort;
        public double SealAmountRatioSort
        {
            get
            {
                return this._sealAmountRatioSort;
            }
            set
            {
                this._sealAmountRatioSort = value;
            }
        }
        private double _sealVolumeRatioSort;
        public double SealVolumeRatioSort
        {
            get
            {
                return this._sealVolumeRatioSort;
            }
            set
            {
                this._sealVolumeRatioSort = value;
            }
        }
        private double _sealAmountSort;
        public double SealAmountSort
        {
            get
            {
                return this._sealAmountSort;
            }
            set
            {
                this._sealAmountSort = value;
            }
        }
        /// <summary>
        /// Holds the unscaled big-order rate, while BigOrderVolume shows it times 100. Only the
        /// constituent constructor sets it.
        /// </summary>
        private double _BigOrderVolumeSort;
        public double BigOrderVolumeSort
        {
            get
            {
                return this._BigOrderVolumeSort;
            }
            set
            {
                this._BigOrderVolumeSort = value;
            }
        }
        /// <summary>
        /// Already a percent, times 100 like its string, and rounded to two decimals.
        /// </summary>
        private double _fRiseSpeedSort;
        public double fRiseSpeedSort
        {
            get
            {
                return this._fRiseSpeedSort;
            }
            set
            {
                this._fRiseSpeedSort = value;
            }
        }


        private double _FMNetAmtSort;
        public double FMNetAmtSort
        {
            get
            {
                return this._FMNetAmtSort;
            }
            set
            {
                this._FMNetAmtSort = value;
            }
        }
        private double _HMNetAmtSort;
        public double HMNetAmtSort
        {
            get
            {
                return this._HMNetAmtSort;
            }
            set
            {
                this._HMNetAmtSort = value;
            }
        }
        private double _HMDirSort;
        public double HMDirSort
        {
            get
            {
                return this._HMDirSort;
            }
            set
            {
                this._HMDirSort = value;
            }
        }
        private double _HMDaysOfBuySort;
        public double HMDaysOfBuySort
        {
            get
            {
                return this._HMDaysOfBuySort;
            }
            set
            {
                this._HMDaysOfBuySort = value;
            }
        }
        private double _FMDaysOfAmtIncreaseSort;
        public double FMDaysOfAmtIncreaseSort
        {
            get
            {
                return this._FMDaysOfAmtIncreaseSort;
            }
            set
            {
                this._FMDaysOfAmtIncreaseSort = value;
            }
        }

        /// <summary>
        /// Percent values rounded to tpFlag decimals. 0.0 covers missing data and an exactly
        /// unchanged price alike.
        /// </summary>
        private double _Change5PctSort;
        public double Change5PctSort
        {
            get
            {
                return this._Change5PctSort;
            }
            set
            {
                this._Change5PctSort = value;
            }
        }
        private double _Change10PctSort;
        public double Change10PctSort
        {
            get
            {
                return this._Change10PctSort;
            }
            set
            {
                this._Change10PctSort = value;
            }
        }
        private double _Change20PctSort;
        public double Change20PctSort
        {
            get
            {
                return this._Change20PctSort;
            }
            set
            {
                this._Change20PctSort = value;
            }
        }
        private double _shareholderNumSort;
        public double ShareholderNumSort
        {
            get
            {
                return this._shareholderNumSort;
            }
            set
            {
                this._shareholderNumSort = value;
            }
        }

        private double _avgMarketValueSort;
        public double AvgMarketValueSort
        {
            get
            {
                return this._avgMarketValueSort;
            }
            set
            {
                this._avgMarketValueSort = value;
            }
        }
        /// <summary>
        /// Unlike most sort twins, this one holds a fraction rather than a percent: 0.05 where
        /// AmountFlowPct shows "5.00%".
        /// </summary>
        private double _amountFlowPctSort;
        public double AmountFlowPctSort
        {
            get
            {
                return this._amountFlowPctSort;
            }
            set
            {
                this._amountFlowPctSort = value;
            }
        }

        private string _shortSpell;
        /// <summary>
        /// 股票简拼
        /// </summary>
        public string ShortSpell
        {
            get
            {
                return this._shortSpell;
            }
            set
            {
                this._shortSpell = value;
            }
        }

        /// <summary>
        /// 通过证券代码前缀获取市场类型和股票类型
        /// </summary>
        public void UpdateMarketNoAndStockType()
        {
            // With the null-conditional, a null code compares false. Codes of four characters or
            // fewer are also skipped, and both fields stay as they were.
            if (this.SecCode?.Length > 4)
            {
                int typeValue = 0;
                // The first two characters become MarketNo and the next two become StockType, each
                // only if it parses as an integer. Example: "0102ABC" gives MarketNo 1 and
                // StockType 2. "XX02ABC" leaves MarketNo unchanged and sets StockType to 2.
                if (int.TryParse(this.SecCode.Substring(0, 2), out typeValue))
                {
                    this.MarketNo = typeValue;
                }
                if (int.TryParse(this.SecCode.Substring(2, 2), out typeValue))
                {
                    this.StockType = typeValue;
                }
            }
        }
        #endregion

        private float _upDowns;
        /// <summary>涨跌（行情推送更新）</summary>
        public float UpDowns
        {
            // Neither SetData overload writes UpDowns or UpDownsRate. Their setters raise a change
            // on every assignment, even of an equal value.
            get { return _upDowns; }
            set { _upDowns = value; OnPropertyChanged("UpDowns"); }
        }

        private float _upDownsRate;
        /// <summary>涨跌幅（%，行情推送更新）</summary>
        public float UpDownsRate
        {
            get { return _upDownsRate; }
            set { _upDownsRate = value; OnPropertyChanged("UpDownsRate"); }
        }
    }
}
