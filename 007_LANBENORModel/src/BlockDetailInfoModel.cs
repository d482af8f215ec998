/*
 * Turns quote records into display values for one row. SetData reads a BlockDetail and its
 * SecQuote, SetQuotationData refreshes from a SecQuote alone, SetNFData adds net amounts and the
 * hot-money and foreign-capital fields from an NFQuoteSortDesc, and SetFMNetRank fills one rank.
 * Most figures are stored twice: as text that shows "--" when a value is missing or not
 * meaningful, and as a numeric property ending in Sort that holds 0 in those cases. Most display
 * setters raise PropertyChanged so bound views refresh. Each data method that runs to completion
 * ends in SetUpDown, which turns up, down and flat counts into a three-segment MUpDownControl.
 * Instances come from CreateInstance, which copies a static prototype.
 */
using System;
using EStockStatus = LANBENOR.Model.E_SEC_STATUS;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using SqlSugar;
using LANBENOR.Model.ComponetModel;
using LANBENOR.Utility;

namespace LANBENOR.Model
{
    /// <summary>
    /// Implements IStock and INotifyPropertyChanged. Only properties with hand-written setters
    /// notify. Plain auto-properties such as IsUpLimit, iStLimit, SortChar and every Sort value
    /// never raise PropertyChanged, so assigning them alone does not refresh a bound view.
    /// </summary>
    public class BlockDetailInfoModel : IStock , INotifyPropertyChanged
    {
        public int PickUpGroupID { get; set; }
        public int PickUpGroupID1 { get; set; }
        public string ReasonEvent { get; set; }

        private string _secCode = string.Empty;
        private string _stockName = string.Empty;
        /// <summary>
        /// A different code is stored, SecCodeSort is recomputed and then the event is raised;
        /// assigning the same value does nothing at all.
        /// </summary>
        public string SecCode
        {
            get
            {
                return this._secCode;
            }
            set
            {
                if (value != this._secCode)
                {
                    this._secCode = value;
                    // The code is parsed as a long so codes sort numerically; "600000" becomes
                    // 600000, while text with non-digits or a number too long for long gives 0.
                    SecCodeSort = long.TryParse(_secCode, out long code)? code: 0;
                    OnPropertyChanged("SecCode");
                }
            }
        }

        public string StockName
        {
            get
            {
                return this._stockName;
            }
            set
            {
                if (value != this._stockName)
                {
                    this._stockName = value;
                    // SortChar takes the first character of each string GetFirstPinyin returns for
                    // the name. Distinct then drops any letter already seen anywhere earlier in
                    // the sequence, not only adjacent repeats, before the letters are joined.
                    SortChar = string.Join("", ShortHandPinYinUtil.GetFirstPinyin(_stockName).Select(x => x.FirstOrDefault()).Distinct());
                    OnPropertyChanged("StockName");
                }
            }
        }

        private string _fNow=string.Empty;
        /// <summary>
        /// Only SetQuotationData writes the price text, so a row filled only by SetData keeps the
        /// initial empty string.
        /// </summary>
        public string fNow
        {
            get { return _fNow; }
            set {
                if (value != _fNow)
                {
                    _fNow = value;
                    OnPropertyChanged("fNow");
                }
            }
        }
        public string SortChar { get; set; }

        public const double NullNumber = 0.0d;
        private string _fRise;
        private string _HMNetAmt;
        private string _HMNetRank;
        private string _HMDaysOfBuy;
        private string _HMDir;
        private string _FMNetAmt;
        /// <summary>
        /// The foreign-capital rank text starts as "--", so the placeholder shows before
        /// SetFMNetRank runs; most other string fields start as null.
        /// </summary>
        private string _FMNetRank = "--";
        private string _FMDaysOfAmtIncrease;
        private int _iFlatNum;
        private int _iUpnum;
        private int _iDownnum;
        private string _fRiseSpeed;
        private string _iUpLimit;
        private string _BigOrderVolume;
        private string _fNetAmount;
        private string _fHsl;
        private string _fQrr;
        private string _Amplitude;
        private string _Change5Pct;
        private string _Change10Pct;
        private string _Change20Pct;
        private string _TotalVolumn;
        private string _TotalAmount;
        private string _FlowMarketValue;
        private string _FlowMarketValueZ;
        private string _TotalMarketValue;
        private string _AmountFlowPct;
        private bool _isChecked;
        private MUpDownControl _UpDown;


        private BLOCK_TYPE _eBlockType;

        /// <summary>
        /// Like fRise, fRiseSpeed, the text columns from iUpLimit to AmountFlowPct, IsChecked and
        /// PushTag, this setter raises PropertyChanged on every assignment even when the value is
        /// unchanged. Each SetData or SetQuotationData call therefore notifies for all of those
        /// columns.
        /// </summary>
        public BLOCK_TYPE eBlockType
        {
            get { return _eBlockType; }
            set { _eBlockType = value;
                OnPropertyChanged("eBlockType");

            }
        }
        public string fRise
        {
            get { return _fRise; }
            set { _fRise = value;
                OnPropertyChanged("fRise");
            }
        }
        /// <summary>
        /// 主力净额
        /// </summary>
        public string HMNetAmt
        {
            get { return _HMNetAmt; }
            set
            {
                if (value != _HMNetAmt)
                {
                    _HMNetAmt = value;
                    OnPropertyChanged("HMNetAmt");
                }
            }
        }
        /// <summary>
        /// 主力净额排行
        /// </summary>
        public string HMNetRank
        {
            get { return _HMNetRank; }
            set
            {
                if (value != _HMNetRank)
                {
                    _HMNetRank = value;
                    OnPropertyChanged("HMNetRank");
                }
            }
        }
        /// <summary>
        /// 主力净买
        /// </summary>
        public string HMDaysOfBuy
        {
            get { return _HMDaysOfBuy; }
            set
            {
                if (value != _HMDaysOfBuy)
                {
                    _HMDaysOfBuy = value;
                    OnPropertyChanged("HMDaysOfBuy");
                }
            }
        }
        /// <summary>
        /// 主力方向
        /// </summary>
        public string HMDir
        {
            get { return _HMDir; }
            set
            {
                if (_HMDir != value)
                {
                    _HMDir = value;
                    OnPropertyChanged("HMDir");
                }
            }
        }
        /// <summary>
        /// 外资净额
        /// </summary>
        public string FMNetAmt
        {
            get { return _FMNetAmt; }
            set
            {
                if (value != _FMNetAmt)
                {
                    _FMNetAmt = value;
                    OnPropertyChanged("FMNetAmt");
                }
            }
        }
        /// <summary>
        /// 外资净额排行
        /// </summary>
        public string FMNetRank
        {
            get { return _FMNetRank; }
            set
            {
                if (value != _FMNetRank)
                {
                    _FMNetRank = value;
                    OnPropertyChanged("FMNetRank");
                }
            }
        }
        /// <summary>
        /// 外资增仓
        /// </summary>
        public string FMDaysOfAmtIncrease
        {
            get { return _FMDaysOfAmtIncrease; }
            set
            {
                if (value != _FMDaysOfAmtIncrease)
                {
                    _FMDaysOfAmtIncrease = value;
                    OnPropertyChanged("FMDaysOfAmtIncrease");
                }
            }
        }
        /// <summary>
        /// 平盘家数
        /// </summary>
        public int iFlatNum
        {
            get { return _iFlatNum; }
            set { if (value != _iFlatNum)
                {  _iFlatNum = value;
                    OnPropertyChanged("iFlatNum");
 } }
        }
        /// <summary>
        /// 上涨家数
        /// </summary>
        public int iUpnum
        {
            get { return _iUpnum; }
            set { if (value != _iUpnum)
                {
                    _iUpnum = value;
                    OnPropertyChanged("iUpnum");
                } }
        }
        /// <summary>
        /// 下跌数量
        /// </summary>
        public int iDownnum
        {
            get { return _iDownnum; }
            set
            {
                if (value != _iDownnum)
                {
                    _iDownnum = value;
                    OnPropertyChanged("iDownnum");
                }
            }
        }
        /// <summary>
        /// 涨速
        /// </summary>
        public string fRiseSpeed
        {
            get { return _fRiseSpeed; }
            set { _fRiseSpeed = value;
                OnPropertyChanged("fRiseSpeed");
            }
        }
        /// <summary>
        /// 涨停数
        /// </summary>
        public string iUpLimit
        {
            get { return _iUpLimit; }
            set { _iUpLimit = value;
                OnPropertyChanged("iUpLimit");
            }
        }
        /// <summary>
        /// 大单占比
        /// </summary>
        public string BigOrderVolume
        {
            get { return _BigOrderVolume; }
            set { _BigOrderVolume = value;
                OnPropertyChanged("BigOrderVolume");
            }
        }
        /// <summary>
        /// 资金净额
        /// </summary>
        public string fNetAmount
        {
            get { return _fNetAmount; }
            set { _fNetAmount = value;
                OnPropertyChanged("fNetAmount");
            }
        }
        /// <summary>
        /// 换手
        /// </summary>
        public string fHsl
        {
            get { return _fHsl; }
            set { _fHsl = value;
                OnPropertyChanged("fHsl");
            }
        }
        /// <summary>
        /// 量比
        /// </summary>
        public string fQrr
        {
            get { return _fQrr; }
            set { _fQrr = value;
                OnPropertyChanged("fQrr");
            }
        }
        /// <summary>
        /// 振幅
        /// </summary>
        public string Amplitude
        {
            get { return _Amplitude; }
            set { _Amplitude = value;
                OnPropertyChanged("Amplitude");
            }
        }
        /// <summary>
        /// 5日
        /// </summary>
        public string Change5Pct
        {
            get { return _Change5Pct; }
            set { _Change5Pct = value;
                OnPropertyChanged("Change5Pct");
            }
        }
        /// <summary>
        /// 10日
        /// </summary>
        public string Change10Pct
        {
            get { return _Change10Pct; }
            set { _Change10Pct = value;
                OnPropertyChanged("Change10Pct");
            }
        }
        /// <summary>
        /// 20日
        /// </summary>
        public string Change20Pct
        {
            get { return _Change20Pct; }
            set { _Change20Pct = value;
                OnPropertyChanged("Change20Pct");
            }
        }
        /// <summary>
        /// 成交量
        /// </summary>
        public string TotalVolumn
        {
            get { return _TotalVolumn; }
            set { _TotalVolumn = value;
                OnPropertyChanged("TotalVolumn");
            }
        }
        /// <summary>
        /// 成交额
        /// </summary>
        public string TotalAmount
        {
            get { return _TotalAmount; }
            set { _TotalAmount = value;
                OnPropertyChanged("TotalAmount");
            }
        }
        /// <summary>
        /// 流通市值
        /// </summary>
        public string FlowMarketValue
        {
            get { return _FlowMarketValue; }
            set { _FlowMarketValue = value;
                OnPropertyChanged("FlowMarketValue");
            }
        }
        /// <summary>
        /// 流通值
        /// </summary>
        public string FlowMarketValueZ
        {
            get { return _FlowMarketValueZ; }
            set { _FlowMarketValueZ = value;
                OnPropertyChanged("FlowMarketValueZ");
            }
        }
        /// <summary>
        /// 总市值
        /// </summary>
        public string TotalMarketValue
        {
            get { return _TotalMarketValue; }
            set { _TotalMarketValue = value;
                OnPropertyChanged("TotalMarketValue");
            }
        }
        /// <summary>
        /// 成交额流通市值
        /// </summary>
        public string AmountFlowPct
        {
            get { return _AmountFlowPct; }
            set { _AmountFlowPct = value;
                OnPropertyChanged("AmountFlowPct");
            }
        }
        /// <summary>
        /// 是否选中
        /// </summary>
        public bool IsChecked
        {
            get { return _isChecked; }
            set { _isChecked = value;
                OnPropertyChanged("IsChecked");
            }
        }
        /// <summary>
        /// 涨跌分布
        /// </summary>
        public MUpDownControl UpDown
        {
            get { return _UpDown; }
            set { 
                // Notifies only when a different object is assigned; SetUpDown builds a new
                // MUpDownControl each time the counts total above zero.
                if(value != _UpDown)
                {
                    _UpDown = value;
                    OnPropertyChanged("UpDown"); }
            }
        }

        /// <summary>
        /// 是否新股
        /// </summary>
        public bool IsNewStock { get; set; }
        /// <summary>
        /// 是否S/ST
        /// </summary>
        public bool IsSTStock { get; set; }
        /// <summary>
        /// 是否封板
        /// </summary>
        public bool IsUpLimit { get; set; }
        /// <summary>
        /// 叠加家数
        /// </summary>
        public int OverlayCount { get; set; }
        /// <summary>
        /// ST家数
        /// </summary>
        public int iStLimit { get; set; }
        /// <summary>
        /// 新股家数
        /// </summary>
        public int iNewLimit { get; set; }

        /// <summary>
        /// Prototype created once when the type initializes; CreateInstance copies it instead of
        /// running the constructor.
        /// </summary>
        private static volatile BlockDetailInfoModel _dataInfo = new BlockDetailInfoModel();

        public BlockDetailInfoModel()
        {

        }
        /// <summary>
        /// MemberwiseClone makes a shallow copy. Value fields are duplicated, but reference fields
        /// point at the same objects, so every instance made here shares the prototype's
        /// ConstituentStock list until that property is given a new list. The copy starts with no
        /// PropertyChanged handlers because the private prototype is never subscribed to.
        /// </summary>
        public static BlockDetailInfoModel CreateInstance()
        {
            return (BlockDetailInfoModel)BlockDetailInfoModel._dataInfo.MemberwiseClone();
        }
        /// <summary>
        /// Fills the row from a BlockDetail and returns without changing anything when its
        /// stSecQuote is null. It leaves fNow and fNowSort alone. If SetNFData runs afterwards, it
        /// replaces the fNetAmount set here, so the call order decides which net amount is shown.
        /// </summary>
        public void SetData(BlockDetail blockDetail)
        { 
            SecQuote quote = blockDetail.stSecQuote;
            if (quote == null)
            {
                return;
            }
            // iTpFlag sets the decimal places for rounding fRise and the N-day changes, but the
            // text is still formatted with two places. With iTpFlag 3, a change of 1.2344 rounds
            // to 1.234 and displays as "1.23". Math.Round on a double throws when the digit count
            // is outside 0 to 15.
            int decimalSite = quote.iTpFlag;
            // The source type is converted by its text. A name not defined in BLOCK_TYPE gives
            // UNKNOW, but Enum.TryParse also accepts numeric text, which parses to that number.
            eBlockType = System.Enum.TryParse<BLOCK_TYPE>(blockDetail.eBlockType.ToString(), out BLOCK_TYPE result)? result: BLOCK_TYPE.UNKNOW;
            SecCode = quote.sDtSecCode;
            StockName = quote.sSecName;
            // Shows "--" when there is no current price or previous close, or when the status is
            // not NORMAL and the price has not moved. Otherwise the change is rounded to iTpFlag
            // places and then always formatted to two, so fNow 10.5 against fClose 10 shows "5.00".
            fRise = quote.fNow == 0 || quote.fClose == 0 || (quote.eSecStatus != (int)EStockStatus.NORMAL && quote.fNow - quote.fClose == 0) ? "--" : Math.Round((double)((quote.fNow - quote.fClose) / quote.fClose * 100), decimalSite).ToString("0.00");
            // The sort value uses the same test and rounding but holds 0 for placeholder rows, so
            // they sort together with rows that did not move.
            fRiseSort = quote.fNow == 0 || quote.fClose == 0 || (quote.eSecStatus != (int)EStockStatus.NORMAL && quote.fNow - quote.fClose == 0) ? 0 : Math.Round((double)((quote.fNow - quote.fClose) / quote.fClose * 100), decimalSite);
            // Rise speed shows "--" when stOtherData is missing, or when the status is not NORMAL
            // and the five-minute value is 0 or -1. Otherwise the fraction is multiplied by 100,
            // so 0.0123 gives "1.23%".
            fRiseSpeed = quote.stOtherData == null || (quote.eSecStatus != (int)EStockStatus.NORMAL && quote.stOtherData.fFiveMinChangeSpeed == 0) || (quote.eSecStatus != (int)EStockStatus.NORMAL && quote.stOtherData.fFiveMinChangeSpeed == -1) ? "--" : $"{Math.Round(quote.stOtherData.fFiveMinChangeSpeed * 100, 2):0.00}%";
            fRiseSpeedSort = quote.stOtherData == null || (quote.eSecStatus != (int)EStockStatus.NORMAL && quote.stOtherData.fFiveMinChangeSpeed == 0) || (quote.eSecStatus != (int)EStockStatus.NORMAL && quote.stOtherData.fFiveMinChangeSpeed == -1) ? 0 : Math.Round(quote.stOtherData.fFiveMinChangeSpeed * 100, 2);
            // The limit-up count needs stOtherData; without it the text is "--" and the sort value
            // is 0.
            iUpLimit = quote.stOtherData == null ? "--" : quote.stOtherData.iUpLimitNum.ToString();
            iUpLimitSort = quote.stOtherData == null ? 0 : quote.stOtherData.iUpLimitNum;
            // A zero net amount is shown as "--" here, while SetNFData formats even a zero result.
            fNetAmount = blockDetail.fNetAmount == 0 ? "--" : blockDetail.fNetAmount.ConvertToChineseUnitNumber();
            fNetAmountSort = blockDetail.fNetAmount == 0 ? 0 : blockDetail.fNetAmount;
            // A big-order rate of 0 is treated as no data. Otherwise the value becomes a decimal
            // and is shown times 100 with two places and no percent sign, so 0.1234 gives "12.34".
            // The sort value keeps the raw fraction, not the times-100 figure.
            if (blockDetail.fBigOrderVolumeRate == 0)
            {
                BigOrderVolume = "--";
                BigOrderVolumeSort = 0;
            }
            else
            {
                decimal val;
                // When the rate's text is in exponent form, such as 1E-05, it is parsed back with
                // NumberStyles.Float; otherwise it is cast. ToString and decimal.Parse both use
                // the current culture, so they agree on the separator. A NaN or infinite rate
                // normally has no exponent mark and reaches the cast, which throws
                // OverflowException.
                if ((blockDetail.fBigOrderVolumeRate.ToString().Contains("E") || blockDetail.fBigOrderVolumeRate.ToString().Contains("e")))
                {
                    val = Convert.ToDecimal(decimal.Parse(blockDetail.fBigOrderVolumeRate.ToString(), System.Globalization.NumberStyles.Float));
                }
                else
                {
                    val = (decimal)blockDetail.fBigOrderVolumeRate;
                }
                BigOrderVolume = $"{Math.Round(val * 100, 2):0.00}";
                BigOrderVolumeSort = (double)val;
            }
            // Turnover shows unless the status is not NORMAL and the value is 0; a fraction of
            // 0.0345 displays "3.45%" and sorts as 3.45.
            fHsl = (quote.eSecStatus == (int)EStockStatus.NORMAL || quote.fFhsl != 0) ? $"{Math.Round(quote.fFhsl * 100, 2):0.00}%" : "--";
            fHslSort = (quote.eSecStatus != (int)EStockStatus.NORMAL && quote.fFhsl == 0)? 0 : Math.Round(quote.fFhsl * 100, 2);
            // The volume ratio is a plain number with two places and no percent sign.
            fQrr = (quote.eSecStatus == (int)EStockStatus.NORMAL || quote.fVolumeRatio != 0) ? $"{Math.Round(quote.fVolumeRatio, 2):0.00}" : "--";
            fQrrSort = (quote.eSecStatus != (int)EStockStatus.NORMAL && quote.fVolumeRatio == 0)? 0 : Math.Round(quote.fVolumeRatio, 2);
            // Amplitude is the high-low range over the previous close. It is formatted but not
            // rounded, and its sort value keeps full precision. High 11, low 10 and close 10 give
            // "10.00%". A zero close shows "--", which also avoids dividing by it.
            Amplitude = quote.fClose == 0 || (quote.eSecStatus != (int)EStockStatus.NORMAL && quote.fMax - quote.fMin == 0) ? "--" : $"{(quote.fMax - quote.fMin) / quote.fClose * 100:0.00}%";
            AmplitudeSort = quote.fClose == 0 || (quote.eSecStatus != (int)EStockStatus.NORMAL && quote.fMax - quote.fMin == 0) ? 0 : (quote.fMax - quote.fMin) / quote.fClose * 100;
            // Each N-day change compares fNow with fDay5Preclose, fDay10Preclose or
            // fDay20Preclose. It shows "--" when either value is 0 or when they are equal, so an
            // unchanged price reads "--" rather than "0.00%", even with NORMAL status. A value of
            // 20 against fNow 22 gives "10.00%".
            Change5Pct = quote.stOtherData == null || quote.fNow == 0 || quote.stOtherData.fDay5Preclose == 0 || quote.fNow - quote.stOtherData.fDay5Preclose == 0 ? "--" : $"{Math.Round((quote.fNow - quote.stOtherData.fDay5Preclose) / quote.stOtherData.fDay5Preclose * 100, decimalSite):0.00}%";
            Change10Pct = quote.stOtherData == null || quote.fNow == 0 || quote.stOtherData.fDay10Preclose == 0 || quote.fNow - quote.stOtherData.fDay10Preclose == 0 ? "--" : $"{Math.Round((quote.fNow - quote.stOtherData.fDay10Preclose) / quote.stOtherData.fDay10Preclose * 100, decimalSite):0.00}%";
            Change20Pct = quote.stOtherData == null || quote.fNow == 0 || quote.stOtherData.fDay20Preclose == 0 || quote.fNow - quote.stOtherData.fDay20Preclose == 0 ? "--" : $"{Math.Round((quote.fNow - quote.stOtherData.fDay20Preclose) / quote.stOtherData.fDay20Preclose * 100, decimalSite):0.00}%";
            Change5PctSort = quote.stOtherData == null || quote.fNow == 0 || quote.stOtherData.fDay5Preclose == 0 || quote.fNow - quote.stOtherData.fDay5Preclose == 0 ? 0 : Math.Round((quote.fNow - quote.stOtherData.fDay5Preclose) / quote.stOtherData.fDay5Preclose * 100, decimalSite);
            Change10PctSort = quote.stOtherData == null || quote.fNow == 0 || quote.stOtherData.fDay10Preclose == 0 || quote.fNow - quote.stOtherData.fDay10Preclose == 0 ? 0 : Math.Round((quote.fNow - quote.stOtherData.fDay10Preclose) / quote.stOtherData.fDay10Preclose * 100, decimalSite);
            Change20PctSort = quote.stOtherData == null || quote.fNow == 0 || quote.stOtherData.fDay20Preclose == 0 ||quote.fNow - quote.stOtherData.fDay20Preclose == 0 ? 0 : Math.Round((quote.fNow - quote.stOtherData.fDay20Preclose) / quote.stOtherData.fDay20Preclose * 100, decimalSite);
            // Volume and amount become "--" only when the status is not NORMAL and the value is 0;
            // a NORMAL row with no trades is still passed to ConvertToChineseUnitNumber.
            TotalVolumn = quote.eSecStatus != (int)EStockStatus.NORMAL && quote.lVolume == 0 ? "--" : quote.lVolume.ConvertToChineseUnitNumber();
            TotalAmount = quote.eSecStatus != (int)EStockStatus.NORMAL && quote.fAmout == 0 ? "--" : quote.fAmout.ConvertToChineseUnitNumber();
            TotalVolumnSort = quote.eSecStatus != (int)EStockStatus.NORMAL && quote.lVolume == 0 ? 0 : quote.lVolume;
            TotalAmountSort = quote.eSecStatus != (int)EStockStatus.NORMAL && quote.fAmout == 0 ? 0 : quote.fAmout;
            // Market values go through ConvertToChineseUnitNumberEx, not the plain variant used
            // for volume and amount.
            FlowMarketValue = quote.eSecStatus != (int)EStockStatus.NORMAL && quote.fCirculationmarketvalue == 0 ? "--" : quote.fCirculationmarketvalue.ConvertToChineseUnitNumberEx();
            // This value is computed as lActualShares times fNow times 10000 rather than read from
            // the quote, so 50 shares at 10 give 5,000,000. It needs stOtherData and a nonzero
            // lActualShares, but a zero fNow still yields a formatted 0.
            FlowMarketValueZ = quote.stOtherData == null || quote.stOtherData.lActualShares == 0 ? "--" : (quote.stOtherData.lActualShares * quote.fNow*10000).ConvertToChineseUnitNumberEx();
            TotalMarketValue = quote.eSecStatus != (int)EStockStatus.NORMAL && quote.fTotalmarketvalue == 0 ? "--" : quote.fTotalmarketvalue.ConvertToChineseUnitNumberEx();
            FlowMarketValueSort = quote.eSecStatus != (int)EStockStatus.NORMAL && quote.fCirculationmarketvalue == 0 ? 0 : quote.fCirculationmarketvalue;
            TotalMarketValueSort = quote.eSecStatus != (int)EStockStatus.NORMAL && quote.fTotalmarketvalue == 0 ? 0 : quote.fTotalmarketvalue;
            FlowMarketValueZSort = quote.stOtherData == null || quote.stOtherData.lActualShares == 0 ? 0 : quote.stOtherData.lActualShares*quote.fNow*10000;
            // Amount over circulating market value times 100, rounded to two places: 200,000,000
            // against 10,000,000,000 gives "2.00%".
            AmountFlowPct = quote.fCirculationmarketvalue == 0 || (quote.eSecStatus != (int)EStockStatus.NORMAL && quote.fAmout == 0) ? "--" : $"{Math.Round(quote.fAmout / quote.fCirculationmarketvalue * 100, 2):0.00}%";
            AmountFlowPctSort = quote.fCirculationmarketvalue == 0 || (quote.eSecStatus != (int)EStockStatus.NORMAL && quote.fAmout == 0) ? 0 : Math.Round(quote.fAmout / quote.fCirculationmarketvalue * 100, 2);
            // These counts are plain auto-properties and raise no change event.
            iStLimit = blockDetail.iStLimit;
            iNewLimit = blockDetail.iNewLimit;
            // IsUpLimit is true only when fNow equals fMaxLimit and the first bid price equals it
            // too. Count is checked before indexing, so an empty bid list gives false.
            IsUpLimit = quote.fNow == quote.fMaxLimit && quote.vBuyp.Count > 0 && quote.vBuyp[0] == quote.fMaxLimit;
            // The flat count comes from stOtherData and defaults to 0 without it, while the up and
            // down counts come from the quote itself.
            SetUpDown(quote.iUpnum, quote.iDownnum, quote.stOtherData?.iFlatNum ?? 0);
        }
        /// <summary>
        /// Stores the three counts. Only when their sum is positive does it set UpDownSort to the
        /// up share and build a new MUpDownControl; with all counts at 0, both keep their earlier
        /// values. The counts are added into a double, so each share is a floating-point division.
        /// </summary>
        private void SetUpDown(int upNum, int downNum, int flatNum)
        {
            this.iUpnum = upNum;
            this.iDownnum = downNum;
            this.iFlatNum = flatNum;
            double total = this.iUpnum + +this.iDownnum + iFlatNum;
            if (total > 0)
            {
                // Up 6, down 3 and flat 1 give a total of 10, UpDownSort 0.6 and segments 0.6, 0.1
                // and 0.3. The sort value stays unrounded while segments round to three places, so
                // counts of 1, 1 and 1 give 0.333 each, summing to 0.999.
                UpDownSort = this.iUpnum / total;
                // Segments run up, flat, down in that order, with BrushType 1, 3 and 2.
                var values = new List<SectionLineChartModel>
                            {
                                new SectionLineChartModel
                                {
                                    BrushType = 1,
                                    NumPercent = Math.Round(UpDownSort,3)
                                },
                                //  构造数据
                                new SectionLineChartModel
                                {
                                    BrushType = 3,
                                    NumPercent = Math.Round(this.iFlatNum/ total,3)
                                },
                                new SectionLineChartModel
                                {
                                    BrushType = 2,
                                    NumPercent =Math.Round(this.iDownnum / total,3)
                                }
                            };
                // Height 20 and Width 0.0 are fixed; only Values changes between calls.
                var detail = new MUpDownControl
                {
                    Height = 20,
                    Width = 0.0,
                    Values = values,
                };
                this.UpDown = detail;
            }
        }
        /// <summary>
        /// The default of -1 means no rank, giving text "--" and sort value 0. Any other value,
        /// including 0 or a negative number, is shown as it is.
        /// </summary>
        public void SetFMNetRank(int fmNetAmtIndex = -1)
        {
            if (fmNetAmtIndex != -1)
            {
                this.FMNetRank = fmNetAmtIndex.ToString();
                this.FMNetRankSort = fmNetAmtIndex;
            }
            else
            {
                this.FMNetRank = "--";
                this.FMNetRankSort = 0;
            }
        }
        /// <summary>
        /// Adds net-flow figures from an NFQuoteSortDesc; a null quote changes nothing.
        /// hMNetAmtIndex fills HMNetRank the same way SetFMNetRank fills FMNetRank, but only when
        /// stHotMoneyField is present.
        /// </summary>
        public void SetNFData(NFQuoteSortDesc quote, int hMNetAmtIndex = -1)
        {
            if (quote == null)
            {
                return;
            }
            // The net amount is super in minus super out plus big in minus big out, rounded to two
            // places, so 500 - 200 + 300 - 100 gives 500. It overwrites the fNetAmount set by
            // SetData.
            var netAmt = Math.Round(quote.fSuperInAmt - quote.fSuperOutAmt + quote.fBigInAmt - quote.fBigOutAmt, 2);
            fNetAmount = netAmt.ConvertToChineseUnitNumber(false,false,true);
            fNetAmountSort = netAmt;
            // The counts are set here and again by SetUpDown at the end; the repeat raises no
            // second event because these setters compare values first.
            this.iFlatNum = quote.iFlatNum;
            this.iUpnum = quote.iUpnum;
            this.iDownnum = quote.iDownnum;
            // 散户资金
            this.stShort = quote.stShort;
            // Each of the three tags gets iSortid from its own GetSortValue; a null tag is stored
            // as null and skipped.
            if (this.stShort != null)
            {
                this.stShort.iSortid = this.stShort.GetSortValue();
            }
            // 游资资金
            this.stLong = quote.stLong;
            if (this.stLong != null)
            {
                this.stLong.iSortid = this.stLong.GetSortValue();
            }
            // 操盘资金
            this.stCaopan = quote.stCaopan;
            if (this.stCaopan != null)
            {
                this.stCaopan.iSortid = this.stCaopan.GetSortValue();
            }

            // Without stHotMoneyField, the HM columns, including HMNetRank, keep whatever values
            // they had.
            if (quote.stHotMoneyField != null)
            {
                HMNetAmt = (quote.eSecStatus != (int)EStockStatus.NORMAL && quote.stHotMoneyField.dNetAmt == 0.00) ? "--" : quote.stHotMoneyField.dNetAmt.ConvertToChineseUnitNumber(false, false, true);
                HMNetAmtSort = (quote.eSecStatus != (int)EStockStatus.NORMAL && quote.stHotMoneyField.dNetAmt == 0) ? 0 : quote.stHotMoneyField.dNetAmt;
                if (hMNetAmtIndex != -1)
                {
                    HMNetRank = hMNetAmtIndex.ToString();
                    HMNetRankSort = hMNetAmtIndex;
                }
                else
                {
                    HMNetRank = "--";
                    HMNetRankSort = 0;
                }
                // Days of buying and hot-money direction follow the same rule as the net amount:
                // "--" only when the status is not NORMAL and the value is 0. The direction shows
                // two places.
                HMDaysOfBuy = (quote.eSecStatus != (int)EStockStatus.NORMAL && quote.stHotMoneyField.iDaysOfBuy == 0) ? "--" : quote.stHotMoneyField.iDaysOfBuy.ToString();
                HMDaysOfBuySort = (quote.eSecStatus != (int)EStockStatus.NORMAL && quote.stHotMoneyField.iDaysOfBuy == 0) ? 0 : quote.stHotMoneyField.iDaysOfBuy;
                HMDir = (quote.eSecStatus != (int)EStockStatus.NORMAL && quote.stHotMoneyField.fHotMoneyDir == 0) ? "--" : Math.Round(quote.stHotMoneyField.fHotMoneyDir, 2).ToString("0.00"); ;
                HMDirSort = (quote.eSecStatus != (int)EStockStatus.NORMAL && quote.stHotMoneyField.fHotMoneyDir == 0) ? 0: Math.Round(quote.stHotMoneyField.fHotMoneyDir, 2);
            }
            // Without stForeignCapitalField the FM columns keep their values; FMNetRank is set
            // separately by SetFMNetRank.
            if (quote.stForeignCapitalField != null)
            {
                FMNetAmt = (quote.eSecStatus != (int)EStockStatus.NORMAL && quote.stForeignCapitalField.dNetAmt == 0) ? "--" : quote.stForeignCapitalField.dNetAmt.ConvertToChineseUnitNumber(false, false, true);
                FMNetAmtSort = (quote.eSecStatus != (int)EStockStatus.NORMAL && quote.stForeignCapitalField.dNetAmt == 0)? 0 : quote.stForeignCapitalField.dNetAmt;
                FMDaysOfAmtIncrease = (quote.eSecStatus != (int)EStockStatus.NORMAL && quote.stForeignCapitalField.iDaysOfAmtIncrease == 0)? "--" : quote.stForeignCapitalField.iDaysOfAmtIncrease.ToString();
                FMDaysOfAmtIncreaseSort = (quote.eSecStatus != (int)EStockStatus.NORMAL && quote.stForeignCapitalField.iDaysOfAmtIncrease == 0) ? 0 : quote.stForeignCapitalField.iDaysOfAmtIncrease;
            }
            // Unlike in SetData and SetQuotationData, the flat count here comes from the quote
            // itself.
            SetUpDown(quote.iUpnum, quote.iDownnum, quote.iFlatNum);
        }
        /// <summary>
        /// Refreshes the price-driven columns from a SecQuote. Unlike SetData, it has no null check
        /// and sets fNow and fNowSort. It leaves eBlockType, SecCode, StockName, iUpLimit,
        /// fNetAmount, BigOrderVolume, iStLimit and iNewLimit untouched.
        /// </summary>
        public void SetQuotationData(SecQuote quote, bool isQuoteInitTime)
        {
            int decimalSite = quote.iTpFlag;
            // The price shows with two places. It becomes "--" and 0 only when the status is not
            // NORMAL and the price is 0, so a NORMAL row at price 0 shows "0.00".
            this.fNow = (quote.eSecStatus != (int)EStockStatus.NORMAL && quote.fNow == 0) ? "--" : Math.Round(quote.fNow, 2).ToString("0.00");
            this.fNowSort = (quote.eSecStatus != (int)EStockStatus.NORMAL && quote.fNow == 0) ? 0 : Math.Round(quote.fNow, 2);
            // The lines from here through AmountFlowPct repeat the tests used in SetData, so
            // changing a display rule means changing both methods.
            this.fRise = (quote.fNow == 0 || quote.fClose == 0 || (quote.eSecStatus != (int)EStockStatus.NORMAL&&quote.fNow - quote.fClose == 0)) ? "--" : Math.Round((double)((quote.fNow - quote.fClose) / quote.fClose * 100), decimalSite).ToString("0.00");
            this.fRiseSort = (quote.fNow == 0 || quote.fClose == 0 || (quote.eSecStatus != (int)EStockStatus.NORMAL && quote.fNow - quote.fClose == 0)) ? 0 : Math.Round((double)((quote.fNow - quote.fClose) / quote.fClose * 100), decimalSite);
            this.fRiseSpeed = (quote.stOtherData == null || (quote.eSecStatus != (int)EStockStatus.NORMAL && quote.stOtherData.fFiveMinChangeSpeed == 0) || (quote.eSecStatus != (int)EStockStatus.NORMAL && quote.stOtherData.fFiveMinChangeSpeed == -1)) ? "--" : $"{Math.Round(quote.stOtherData.fFiveMinChangeSpeed * 100, 2):0.00}%";
            this.fRiseSpeedSort = (quote.stOtherData == null || (quote.eSecStatus != (int)EStockStatus.NORMAL && quote.stOtherData.fFiveMinChangeSpeed == 0) || (quote.eSecStatus != (int)EStockStatus.NORMAL && quote.stOtherData.fFiveMinChangeSpeed == -1)) ? 0 : Math.Round(quote.stOtherData.fFiveMinChangeSpeed * 100, 2);
            this.fHsl = (quote.eSecStatus != (int)EStockStatus.NORMAL && quote.fFhsl == 0) ? "--" : $"{Math.Round(quote.fFhsl * 100, 2):0.00}%";
            this.fHslSort = (quote.eSecStatus != (int)EStockStatus.NORMAL && quote.fFhsl == 0) ? 0 : Math.Round(quote.fFhsl * 100, 2);
            this.fQrr = (quote.eSecStatus != (int)EStockStatus.NORMAL && quote.fVolumeRatio == 0) ? "--" : $"{Math.Round(quote.fVolumeRatio, 2):0.00}";
            this.fQrrSort = (quote.eSecStatus != (int)EStockStatus.NORMAL && quote.fVolumeRatio == 0) ? 0 : Math.Round(quote.fVolumeRatio, 2);
            this.Amplitude = (quote.fClose == 0 || (quote.eSecStatus != (int)EStockStatus.NORMAL && quote.fMax - quote.fMin == 0)) ? "--" : $"{(quote.fMax - quote.fMin) / quote.fClose * 100:0.00}%";
            this.AmplitudeSort = (quote.fClose == 0 || (quote.eSecStatus != (int)EStockStatus.NORMAL && quote.fMax - quote.fMin == 0)) ? 0 : (quote.fMax - quote.fMin) / quote.fClose * 100;
            this.Change5Pct = quote.stOtherData == null || quote.fNow == 0 || quote.stOtherData.fDay5Preclose == 0 || quote.fNow - quote.stOtherData.fDay5Preclose == 0 ? "--" : $"{Math.Round((quote.fNow - quote.stOtherData.fDay5Preclose) / quote.stOtherData.fDay5Preclose * 100, decimalSite):0.00}%";
            this.Change10Pct = quote.stOtherData == null || quote.fNow == 0 || quote.stOtherData.fDay10Preclose == 0 || quote.fNow - quote.stOtherData.fDay10Preclose == 0 ? "--" : $"{Math.Round((quote.fNow - quote.stOtherData.fDay10Preclose) / quote.stOtherData.fDay10Preclose * 100, decimalSite):0.00}%";
            this.Change20Pct = quote.stOtherData == null || quote.fNow == 0 || quote.stOtherData.fDay20Preclose == 0 || quote.fNow - quote.stOtherData.fDay20Preclose == 0 ? "--" : $"{Math.Round((quote.fNow - quote.stOtherData.fDay20Preclose) / quote.stOtherData.fDay20Preclose * 100, decimalSite):0.00}%";
            this.Change5PctSort = quote.stOtherData == null || quote.fNow == 0 || quote.stOtherData.fDay5Preclose == 0 || quote.fNow - quote.stOtherData.fDay5Preclose == 0 ? 0 : Math.Round((quote.fNow - quote.stOtherData.fDay5Preclose) / quote.stOtherData.fDay5Preclose * 100, decimalSite);
            this.Change10PctSort = quote.stOtherData == null || quote.fNow == 0 || quote.stOtherData.fDay10Preclose == 0 || quote.fNow - quote.stOtherData.fDay10Preclose == 0 ? 0 : Math.Round((quote.fNow - quote.stOtherData.fDay10Preclose) / quote.stOtherData.fDay10Preclose * 100, decimalSite);
            this.Change20PctSort = quote.stOtherData == null || quote.fNow == 0 || quote.stOtherData.fDay20Preclose == 0 || quote.fNow - quote.stOtherData.fDay20Preclose == 0 ? 0 : Math.Round((quote.fNow - quote.stOtherData.fDay20Preclose) / quote.stOtherData.fDay20Preclose * 100, decimalSite);
            // The volume text is formatted from TotalVolumnSort with
            // ConvertToChineseUnitNumber(false, false, true) instead of a "--" test, so the sort
            // value must be assigned first.
            this.TotalVolumnSort = (isQuoteInitTime || quote.eSecStatus != (int)EStockStatus.NORMAL) && quote.lVolume == 0 ? 0 : quote.lVolume;
            this.TotalVolumn = this.TotalVolumnSort.ConvertToChineseUnitNumber(false, false, true);
            this.TotalAmount = quote.eSecStatus != (int)EStockStatus.NORMAL && quote.fAmout == 0 ? "--" : quote.fAmout.ConvertToChineseUnitNumber();
            this.TotalAmountSort = quote.eSecStatus != (int)EStockStatus.NORMAL && quote.fAmout == 0 ? 0 : quote.fAmout;
            this.FlowMarketValue = quote.eSecStatus != (int)EStockStatus.NORMAL && quote.fCirculationmarketvalue == 0 ? "--" : quote.fCirculationmarketvalue.ConvertToChineseUnitNumberEx();
            this.FlowMarketValueZ = quote.stOtherData == null || quote.stOtherData.lActualShares == 0 ? "--" : (quote.stOtherData.lActualShares*quote.fNow * 10000).ConvertToChineseUnitNumberEx();
            this.TotalMarketValue = quote.eSecStatus != (int)EStockStatus.NORMAL && quote.fTotalmarketvalue == 0 ? "--" : quote.fTotalmarketvalue.ConvertToChineseUnitNumberEx();
            this.FlowMarketValueSort = quote.eSecStatus != (int)EStockStatus.NORMAL && quote.fCirculationmarketvalue == 0 ? 0 : quote.fCirculationmarketvalue;
            this.TotalMarketValueSort = quote.eSecStatus != (int)EStockStatus.NORMAL && quote.fTotalmarketvalue == 0 ? 0 : quote.fTotalmarketvalue;
            this.FlowMarketValueZSort = quote.stOtherData == null || quote.stOtherData.lActualShares == 0 ? 0 : quote.stOtherData.lActualShares * quote.fNow * 10000;
            this.AmountFlowPct = quote.fCirculationmarketvalue == 0 || (quote.eSecStatus != (int)EStockStatus.NORMAL && quote.fAmout == 0) ? "--" : $"{Math.Round(quote.fAmout / quote.fCirculationmarketvalue * 100, 2):0.00}%";
            this.AmountFlowPctSort = quote.fCirculationmarketvalue == 0 || (quote.eSecStatus != (int)EStockStatus.NORMAL && quote.fAmout == 0) ? 0 : Math.Round(quote.fAmout / quote.fCirculationmarketvalue * 100, 2);
            // This is the same limit test as in SetData; IsUpLimit raises no change event.
            this.IsUpLimit = quote.fNow == quote.fMaxLimit && quote.vBuyp.Count > 0 && quote.vBuyp[0] == quote.fMaxLimit;
            SetUpDown(quote.iUpnum, quote.iDownnum, quote.stOtherData?.iFlatNum ?? 0);
        }

        /// <summary>
        /// Numeric twins of the text columns, used for ordering. 0 stands for any row whose text
        /// shows "--", so missing data sorts among real zeros. None of them raise change events.
        /// </summary>
        public double fNowSort { get; set; }
        public double FMNetAmtSort { get; set; }
        public double HMNetAmtSort { get; set; }
        public double HMNetRankSort { get; set; }
        public double FMNetRankSort { get; set; }
        public double HMDirSort { get; set; }
        public double HMDaysOfBuySort { get; set; }
        public double FMDaysOfAmtIncreaseSort { get; set; }
        /// <summary>
        /// SecCodeSort is written by the SecCode setter, not by the data methods.
        /// </summary>
        public long SecCodeSort { get; set; }
        public double fRiseSort { get; set; }
        public double fRiseSpeedSort { get; set; }
        public double iUpLimitSort { get; set; }
        public double fNetAmountSort { get; set; }
        public double BigOrderVolumeSort { get; set; }
        public double fHslSort { get; set; }
        public double fQrrSort { get; set; }
        public double AmplitudeSort { get; set; }
        public double Change5PctSort { get; set; }
        public double Change10PctSort { get; set; }
        public double Change20PctSort { get; set; }
        public double TotalVolumnSort { get; set; }
        public double TotalAmountSort { get; set; }
        public double FlowMarketValueSort { get; set; }
        public double FlowMarketValueZSort { get; set; }
        public double TotalMarketValueSort { get; set; }
        public double AmountFlowPctSort { get; set; }
        /// <summary>
        /// The up share, from 0 to 1, set only when the counts total above 0.
        /// </summary>
        public double UpDownSort { get; set; }
        

        private int _pushTag;
        /// <summary>
        /// Notifies on every assignment, even with the same value.
        /// </summary>
        public int PushTag
        {
            get { return _pushTag; }
            set { 
                 _pushTag = value;

                OnPropertyChanged("PushTag");
            }
        }
        /// <summary>
        /// The setter raises no change event, so replacing the list does not refresh a bound view.
        /// </summary>
        private List<MHistoryQuote> _ConstituentStock= new List<MHistoryQuote>();

        /// <summary>
        /// 今日热点板块个股 前三
        /// </summary>
        public List<MHistoryQuote> ConstituentStock
        {
            get { return _ConstituentStock; }
            set { _ConstituentStock = value; }
        }

        /// <summary>
        /// 散户资金
        /// </summary>
        public stLongShortTag stShort { get; set; }
        /// <summary>
        /// 游资资金
        /// </summary>
        public stLongShortTag stLong { get; set; }
        /// <summary>
        /// 操盘资金
        /// </summary>
        public stLongShortTag stCaopan { get; set; }

        /// <summary>
        /// 小黑板简拼
        /// </summary>
        public string ShortSpell { get; set; }

        #region 事件
        /// <summary>
        /// 属性变更事件
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// 变更属性
        /// </summary>
        /// <param name="name"></param>
        protected virtual void OnPropertyChanged(string name)
        {
            // With no handler attached, the invoke does nothing; handlers run on the thread that
            // set the property.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }
        #endregion

        /// <summary>009 spellings: ST limit-up count, plate type, latest price (sort value)</summary>
        public int iST => iStLimit;

        /// <summary>
        /// Reads eBlockType, which SetData sets and SetQuotationData leaves alone.
        /// </summary>
        public BLOCK_TYPE BlockType => eBlockType;

        /// <summary>
        /// Reads the rounded price in fNowSort, which stays 0 until SetQuotationData runs, and is
        /// also 0 for a non-NORMAL quote priced at 0.
        /// </summary>
        public double Lasttransprice => fNowSort;
    }
}
