/*
 * A bindable row of the ranking grid whose values are display strings. SetData fills it from an
 * HSHKSortDesc, both at construction and when LgtRank refreshes rows, and SetDataBySecQuote fills
 * a subset from a SecQuote. Each notifying setter raises a change, so a refresh redraws bound
 * cells, and missing values show as "--". PushTag carries no data: other code bumps it so that
 * observers see a change. The three stLongShortTag properties refuse some incoming values based on
 * CompareTo.
 */
using LANBENOR.ControlsLibrary;
using LANBENOR.DataCenter;
using LANBENOR.Model;
using LANBENOR.Model.ComponetModel;
using LANBENOR.Utility;
using System;
using System.Windows.Media;

namespace LANBENOR.Modules.Discovery
{
    public class LgtRankGridModel : ViewModelBase, IStock
    {
        public int PickUpGroupID { get; set; }
        public int PickUpGroupID1 { get; set; }
        public string ReasonEvent { get; set; }

        // Display constants: missing value, two-decimal number, fraction shown as percent, "F"+decimals, percent sign.
        private const string NaStr = "--", priceFormatter = "F2", LessFormatter = "P2", LSFormatter = "F", PlantPtr = "%";

        public LgtRankGridModel()
        {
        }
        /// <summary>
        /// Fills every display field at once from a sort entry, as the refresh in LgtRank does for
        /// existing rows.
        /// </summary>
        public LgtRankGridModel(HSHKSortDesc desc)
        {
            this.SetData(desc);
        }
        /// <summary>
        /// SecCode and StockName are plain auto-properties that raise no change notification, so a
        /// later change to either does not update bound cells by itself.
        /// </summary>
        public string SecCode { get; set; } = NaStr;
        public string StockName { get; set; } = NaStr;
        public string ChangePct { get { return _ChangePct; } set { _ChangePct = value; this.OnPropertyChanged(() => ChangePct); } }
        public string LastPrcie { get { return _LastPrcie; } set { _LastPrcie = value; this.OnPropertyChanged(() => LastPrcie); } }
        public string Qrr { get { return _Qrr; } set { _Qrr = value; this.OnPropertyChanged(() => Qrr); } }
        public string TotalAmount { get { return _TotalAmount; } set { _TotalAmount = value; this.OnPropertyChanged(() => TotalAmount); } }
        public string Zjmre { get { return _Zjmre; } set { _Zjmre = value; this.OnPropertyChanged(() => Zjmre); } }
        public string Zjmrl { get { return _Zjmrl; } set { _Zjmrl = value; this.OnPropertyChanged(() => Zjmrl); } }
        public string Lgtcgl { get { return _Lgtcgl; } set { _Lgtcgl = value; this.OnPropertyChanged(() => Lgtcgl); } }
        public string Zltag { get { return _Zltag; } set { _Zltag = value; this.OnPropertyChanged(() => Zltag); } }
        public string Zzgb { get { return _Zzgb; } set { _Zzgb = value; this.OnPropertyChanged(() => Zzgb); } }
        public string Zrzc { get { return _Zrzc; } set { _Zrzc = value; this.OnPropertyChanged(() => Zrzc); } }
        public string Rzc5 { get { return _Rzc5; } set { _Rzc5 = value; this.OnPropertyChanged(() => Rzc5); } }
        public string Rzc20 { get { return _Rzc20; } set { _Rzc20 = value; this.OnPropertyChanged(() => Rzc20); } }
        public string Rzc60 { get { return _Rzc60; } set { _Rzc60 = value; this.OnPropertyChanged(() => Rzc60); } }
        public string Nzc1 { get { return _Nzc1; } set { _Nzc1 = value; this.OnPropertyChanged(() => Nzc1); } }
        public string Cgsz { get { return _Cgsz; } set { _Cgsz = value; this.OnPropertyChanged(() => Cgsz); } }
        public string Ljcgcb { get { return _Ljcgcb; } set { _Ljcgcb = value; this.OnPropertyChanged(() => Ljcgcb); } }
        public string Cgkyl { get { return _Cgkyl; } set { _Cgkyl = value; this.OnPropertyChanged(() => Cgkyl); } }
        public string Syl { get { return _Syl; } set { _Syl = value; this.OnPropertyChanged(() => Syl); } }
        public string Sjl { get { return _Sjl; } set { _Sjl = value; this.OnPropertyChanged(() => Sjl); } }
        public string Zsz { get { return _Zsz; } set { _Zsz = value; this.OnPropertyChanged(() => Zsz); } }
        public string Ltsz { get { return _Ltsz; } set { _Ltsz = value; this.OnPropertyChanged(() => Ltsz); } }
        public int Timestamp { get { return _Timestamp; } set { _Timestamp = value; this.OnPropertyChanged(() => Timestamp); } }
        public Brush RemindBackground { get { return _RemindBackground; } set { _RemindBackground = value; this.OnPropertyChanged(() => RemindBackground); } }
        public bool IsWorthChanged { get { return _isWorthChanged; } set { _isWorthChanged = value; this.OnPropertyChanged(() => IsWorthChanged); } }
        public string PreClosePrice { get { return _PreClosePrice; } set { _PreClosePrice = value; this.OnPropertyChanged(() => PreClosePrice); } }
        public string YZDX
        {
            get { return _YZDX; }
            set
            {
                _YZDX = value;
                this.OnPropertyChanged(() => YZDX);
            }
        }
        public string YZLMTS
        {
            get { return _YZLMTS; }
            set
            {
                _YZLMTS = value;
                this.OnPropertyChanged(() => YZLMTS);
            }
        }
        public string PlanteName
        {
            get { return _PlanteName; }
            set
            {
                _PlanteName = value;
                this.OnPropertyChanged(() => PlanteName);
            }
        }
        public long LShareholderNum
        {
            get { return _L_ShareholderNum; }
            set
            {
                _L_ShareholderNum = value;
                this.OnPropertyChanged(() => LShareholderNum);
            }
        }
        public string LAvgMarketValue
        {
            get { return _LAvgMarketValue; }
            set
            {
                _LAvgMarketValue = value;
                this.OnPropertyChanged(() => LAvgMarketValue);
            }
        }

        /// <summary>
        /// A non-null value whose CompareTo against the current tag returns exactly 1 is ignored.
        /// Null and every other result are stored and notified, and the same rule holds for stLong
        /// and stCaopan.
        /// </summary>
        public stLongShortTag stShort
        {
            get { return _stShort; }
            set { if (value != null && value.CompareTo(_stShort) == 1) return; _stShort = value; this.OnPropertyChanged(nameof(stShort)); }
        }

        public stLongShortTag stLong
        {
            get { return _stLong; }
            set { if (value != null && value.CompareTo(_stLong) == 1) return; _stLong = value; this.OnPropertyChanged(nameof(stLong)); }
        }

        public stLongShortTag stCaopan
        {
            get { return _stCaopan; }
            set { if (value != null && value.CompareTo(_stCaopan) == 1) return; _stCaopan = value; this.OnPropertyChanged(nameof(stCaopan)); }
        }

        /// <summary>
        /// The fields down to _Rzc5 start as "--". The later strings start null, so those cells
        /// stay empty until SetData runs.
        /// </summary>
        private string _ChangePct = NaStr;
        private string _LastPrcie = NaStr;
        private string _Qrr = NaStr;
        private string _TotalAmount = NaStr;
        private string _Zjmre = NaStr;
        private string _Zjmrl = NaStr;
        private string _Lgtcgl = NaStr;
        private string _Zltag = NaStr;
        private string _Zzgb = NaStr;
        private string _Zrzc = NaStr;
        private string _Rzc5 = NaStr;
        private string _Rzc20;
        private string _Rzc60;
        private string _Nzc1;
        private string _Cgsz;
        private string _Ljcgcb;
        private string _Cgkyl;
        private string _Syl;
        private string _Sjl;
        private string _Zsz;
        private string _Ltsz;
        private string _YZDX;
        private string _YZLMTS;
        private string _PlanteName;
        private long _L_ShareholderNum;
        private string _LAvgMarketValue;
        private int _Timestamp;
        private Brush _RemindBackground;
        private bool _isWorthChanged;
        private string _PreClosePrice;//昨收价
        /// <summary>
        /// _stShort and _stLong start with fresh tags, while _stCaopan starts null, and its setter
        /// compares incoming values against that.
        /// </summary>
        private stLongShortTag _stShort = new stLongShortTag();
        private stLongShortTag _stLong = new stLongShortTag();
        private stLongShortTag _stCaopan;

        private int _PushTag = 0;
        public int PushTag
        {
            get { return _PushTag; }
            // Every assignment notifies, even with an unchanged value. Callers cycle it between 0
            // and 101.
            set { _PushTag = value; this.OnPropertyChanged(nameof(PushTag)); }
        }

        /// <summary>
        /// P2 multiplies a fraction by 100 and adds the culture's percent sign, so an fQuoteChange
        /// of 0.0123 gives 1.23 with a percent sign. F2 values keep two decimals.
        /// </summary>
        public void SetData(HSHKSortDesc desc)
        {
            this.SecCode = desc.sSecCode;
            this.StockName = desc.sSecName;
            this.ChangePct = desc.fQuoteChange.ToString(LessFormatter);
            this.LastPrcie = desc.fNow.ToString(priceFormatter);
            this.Qrr = desc.fVolRatio.ToString(priceFormatter);
            // TotalAmount is converted even when zero, while the volume, amount, holding and
            // market-value fields below map exactly 0 to "--".
            this.TotalAmount = desc.fAmount.ConvertToChineseUnitNumber();
            this.Zjmrl = desc.lLastOnlyVol == 0 ? NaStr : desc.lLastOnlyVol.ConvertToChineseUnitNumber();
            this.Zjmre = desc.fLastOnlyAmount == 0 ? NaStr : desc.fLastOnlyAmount.ConvertToChineseUnitNumber();
            this.Lgtcgl = desc.lPosition == 0 ? NaStr : desc.lPosition.ConvertToChineseUnitNumber();
            // Share-of-capital and position-change ratios use P2 with no zero check, so 0 prints
            // as zero percent with two decimals rather than "--".
            this.Zltag = desc.fRatioInCA.ToString(LessFormatter);
            this.Zzgb = desc.fRatioInALL.ToString(LessFormatter);
            this.Zrzc = desc.fLastIncPositionRatio.ToString(LessFormatter);
            this.Rzc5 = desc.f5DayIncPositionRatio.ToString(LessFormatter);
            this.Rzc20 = desc.f20DayIncPositionRatio.ToString(LessFormatter);
            this.Rzc60 = desc.f60DayIncPositionRatio.ToString(LessFormatter);
            this.Nzc1 = desc.fYearIncPositionRatio.ToString(LessFormatter);
            this.Cgsz = desc.fHoldStockCZ == 0 ? NaStr : desc.fHoldStockCZ.ConvertToChineseUnitNumber();
            this.Ljcgcb = desc.fTotalStockCost == 0 ? NaStr : desc.fTotalStockCost.ConvertToChineseUnitNumber();
            this.Cgkyl = desc.fProfitLossRatio.ToString(LessFormatter);
            // A P/E or P/B ratio of exactly 0 shows "--" instead of 0.00.
            this.Syl = desc.fPERatio == 0 ? NaStr : desc.fPERatio.ToString(priceFormatter);
            this.Sjl = desc.fPBRatio == 0 ? NaStr : desc.fPBRatio.ToString(priceFormatter);
            this.Zsz = desc.fTotalMarketCZ == 0 ? NaStr : desc.fTotalMarketCZ.ConvertToChineseUnitNumber();
            this.Ltsz = desc.fCirculationCZ == 0 ? NaStr : desc.fCirculationCZ.ConvertToChineseUnitNumber();
            // The previous close is recovered from the price and the fractional change: fNow 10.10
            // with fQuoteChange 0.01 gives 10.10 / 1.01 = 10.00. A change of exactly -1 would
            // divide by zero, which in floating point yields infinity rather than an exception, so
            // that case shows "--".
            this.PreClosePrice = (1 + desc.fQuoteChange) == 0 ? NaStr : (desc.fNow / (1 + desc.fQuoteChange)).ToString(priceFormatter);
        }

        public void SetDataBySecQuote(SecQuote quote)
        {
            // iTpFlag is used as a decimal count for the price format: 3 gives "F3", so 12.3456
            // shows as 12.346. Only LastPrcie and PreClosePrice use it; the other values use two
            // decimals.
            int dot = quote.iTpFlag;
            string formatter = LSFormatter + dot;
            // The flag comes from QuoteTimeManager for the quote's time and market, and below it
            // decides whether a zero value is hidden.
            bool isQTNormalTime = QuoteTimeManager.Instance.CheckInQuoteInitTime(quote.iTime, quote.MarketNo);
            this.LastPrcie = quote.fNow.ToString(formatter);
            // The change is computed in percent from the close, rounded to dot decimals, then
            // printed with two: fNow 10.5, fClose 10 and dot 3 give 5, shown as "5.00%". A zero
            // price or close gives "--".
            this.ChangePct = (quote.fNow != 0 && quote.fClose != 0) ?
                (Math.Round((quote.fNow - quote.fClose) / quote.fClose * 100, dot)).ToString(priceFormatter) + PlantPtr : NaStr;
            this.Qrr = Math.Round(quote.fVolumeRatio, 2).ToString(priceFormatter);
            // fAmout is converted even when zero, as in SetData.
            this.TotalAmount = quote.fAmout.ConvertToChineseUnitNumber();
            // A zero P/E, total value, circulating value or previous close shows "--" when
            // isQTNormalTime is set or eSecStatus is non-zero. Otherwise a zero is formatted, for
            // example as "0.00". The P/B line checks only isQTNormalTime.
            this.Syl = ((isQTNormalTime || quote.eSecStatus != 0) && quote.fSyl == 0) ? NaStr : (Math.Round(quote.fSyl, 2)).ToString(priceFormatter);
            this.Sjl = (isQTNormalTime && quote.fSjl == 0) ? NaStr : (Math.Round(quote.fSjl, 2)).ToString(priceFormatter);
            this.Zsz = ((isQTNormalTime || quote.eSecStatus != 0) && quote.fTotalmarketvalue == 0) ? NaStr : quote.fTotalmarketvalue.ConvertToChineseUnitNumber();
            this.Ltsz = ((isQTNormalTime || quote.eSecStatus != 0) && quote.fCirculationmarketvalue == 0) ? NaStr : quote.fCirculationmarketvalue.ConvertToChineseUnitNumber();
            this.PreClosePrice = ((isQTNormalTime || quote.eSecStatus != 0) && quote.fClose == 0) ? NaStr : quote.fClose.ToString(formatter);
        }

    }
}
