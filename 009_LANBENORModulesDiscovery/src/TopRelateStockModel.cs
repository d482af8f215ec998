/*
 * Row view model for a limit-up stock paired with a related stock, filled from a RelateStockPair
 * and then kept current by quote pushes. The constructor copies the limit-up side and, when
 * stLimitRelateInfo is present, the related side. It derives plain codes and numeric sort keys
 * from the security codes. Every setter raises PropertyChanged through ViewModelBase, so bound
 * grids redraw as the four Set methods write new prices. The Set methods for the main stock touch
 * only Now, while the two for the related stock update RelateNow and Rise, and one also updates
 * VolumeRatio and Hsl.
 */
using LANBENOR.Model;
using LANBENOR.Utility;

namespace LANBENOR.Modules.Discovery
{
    public class TopRelateStockModel : LANBENOR.Utility.ViewModelBase, LANBENOR.Model.IStock
    {
        public int PickUpGroupID { get; set; }
        public int PickUpGroupID1 { get; set; }
        public string ReasonEvent { get; set; }

        public TopRelateStockModel()
        {

        }

        /// <summary>
        /// Copies the pair's fields into the notifying properties, and each assignment goes through
        /// its setter and raises PropertyChanged.
        /// </summary>
        public TopRelateStockModel(RelateStockPair rsp)
        {
            this.SecCode = rsp.sLimitSecCode;

            // StockCode is derived from SecCode only here, so a later change to SecCode leaves
            // StockCode and StockCodeSort as they were.
            this.StockCode = ComponetConvert.GetStockCode(this.SecCode);

            long secNum = 0;

            // The sort key is the numeric value of the code, for example "600000" gives 600000, so
            // sorting follows the numbers; a code that does not parse sorts as 0.
            this.StockCodeSort = long.TryParse(this.StockCode, out secNum) ? secNum : 0;

            this.StockName = rsp.sLimitSecName;

            this.Continue = rsp.iContinue;

            this.Now = rsp.fNow;

            this.Reason = rsp.sLimitWind;

            LimitRelateInfo rInfo = rsp.stLimitRelateInfo;

            // With no related info, every related-stock property keeps its default (null strings
            // and zeros).
            if (rInfo != null)
            {
                this.RelateSecCode = rInfo.sDtSecCode;

                this.RelateStockName = rInfo.sSecName;

                // Same derivation as for the main stock: a plain code from the security code, then
                // a numeric sort key that falls back to 0.
                this.RelateStockCode = ComponetConvert.GetStockCode(this.RelateSecCode);

                long secNum2 = 0;

                this.RelateStockCodeSort = long.TryParse(this.RelateStockCode, out secNum2) ? secNum2 : 0;

                this.PushRise = rInfo.fPushRise;
                this.PushTime = rInfo.iPushTime;

                string f = "yyyy-MM-dd HH:mm:ss";
                // PushTime is an int turned into a DateTime by DateTimeUtil.GetCurrentCultureDate,
                // and then formatted as month, day and time for display.
                this.PushTimeStr = DateTimeUtil.GetCurrentCultureDate(this.PushTime, f).ToString("MM月dd日 HH:mm:ss");

                this.RelateScore = rInfo.fRelateScore;

                this.RelateNow = rInfo.fNow;

                this.Rise = rInfo.fRise;

                // Scaled by 100 for display, so a source value of 0.125 is stored as 12.5.
                this.BigOrderVolumeRate = rInfo.fBigOrderVolumeRate * 100;

                this.Hsl = rInfo.fHsl;

                this.VolumeRatio = rInfo.fVolumeRatio;
            }
        }

        /// <summary>
        /// A row of the follow-limit grid. selectLink (the code selected in the grid when the pool was
        /// asked for) is not kept: the strategy reselects rows by code itself.
        /// </summary>
        public TopRelateStockModel(RelateStockPair rsp, string selectLink) : this(rsp)
        {
        }

        /// <summary>市场：SH、SZ，其他为空</summary>
        public string MarketCode
        {
            // No backing field and no notification of its own: it is computed from SecCode on each
            // read, giving "SH" or "SZ" and an empty string for any other market.
            get
            {
                switch (ComponetConvert.GetMarketType(this.SecCode))
                {
                    case E_MARKET_TYPE.E_MT_SH: return "SH";
                    case E_MARKET_TYPE.E_MT_SZ: return "SZ";
                    default: return string.Empty;
                }
            }
        }

        #region IStock属性
        private string _SecCode;
        /// <summary>
        /// IStock members; each setter stores the value without comparing it first, so assigning
        /// the same value still raises PropertyChanged.
        /// </summary>
        public string SecCode
        {
            get
            {
                return _SecCode;
            }
            set
            {
                _SecCode = value;
                OnPropertyChanged(() => this.SecCode);
            }

        }

        private string _StockName;
        public string StockName
        {
            get
            {
                return _StockName;
            }
            set
            {
                _StockName = value;
                OnPropertyChanged(() => this.StockName);
            }

        }

        private string _StockCode;
        public string StockCode
        {
            get
            {
                return _StockCode;
            }
            set
            {
                _StockCode = value;
                OnPropertyChanged(() => this.StockCode);
            }

        }

        private long _StockCodeSort;
        /// <summary>
        /// Numeric companion to StockCode, used so grid sorting can work on numbers instead of
        /// strings.
        /// </summary>
        public long StockCodeSort
        {
            get
            {
                return _StockCodeSort;
            }
            set
            {
                _StockCodeSort = value;
                OnPropertyChanged(() => StockCodeSort);
            }
        }

        private float _Now;
        public float Now
        {
            get { return _Now; }
            set
            {
                _Now = value;
                OnPropertyChanged(() => Now);
            }
        }
        #endregion

        #region 涨停板
        private int _Continue;
        /// <summary>
        /// Count of consecutive limit-up days, taken from iContinue in the constructor.
        /// </summary>
        public int Continue
        {
            get { return _Continue; }
            set
            {
                _Continue = value;
                OnPropertyChanged(() => Continue);
            }
        }

        private string _Reason;
        public string Reason
        {
            get { return _Reason; }
            set
            {
                _Reason = value;
                OnPropertyChanged(() => Reason);
            }
        }
        #endregion

        #region 联动涨停

        private string _RelateSecCode;

        public string RelateSecCode
        {
            get
            {
                return _RelateSecCode;
            }
            set
            {
                _RelateSecCode = value;
                OnPropertyChanged(() => this.RelateSecCode);
            }

        }

        private string _RelateStockCode;
        public string RelateStockCode
        {
            get
            {
                return _RelateStockCode;
            }
            set
            {
                _RelateStockCode = value;
                OnPropertyChanged(() => this.RelateStockCode);
            }

        }

        private string _RelateStockName;
        public string RelateStockName
        {
            get
            {
                return _RelateStockName;
            }
            set
            {
                _RelateStockName = value;
                OnPropertyChanged(() => this.RelateStockName);
            }

        }


        private long _RelateStockCodeSort;
        public long RelateStockCodeSort
        {
            get
            {
                return _RelateStockCodeSort;
            }
            set
            {
                _RelateStockCodeSort = value;
                OnPropertyChanged(() => this.RelateStockCodeSort);
            }
        }

        /// <summary>
        /// Related-stock fields, set in the constructor only when stLimitRelateInfo is non-null;
        /// RelateNow, Rise, VolumeRatio and Hsl are also refreshed by the related-quote setters
        /// below.
        /// </summary>
        private float _PushRise;

        public float PushRise
        {
            get { return _PushRise; }
            set
            {
                _PushRise = value;
                OnPropertyChanged(() => PushRise);
            }
        }

        /// <summary>
        /// 推送时间
        /// </summary>
        private int _PushTime;

        /// <summary>
        /// 推送时间
        /// </summary>
        public int PushTime
        {
            get { return _PushTime; }
            set
            {
                _PushTime = value;
                OnPropertyChanged(() => PushTime);
            }
        }

        private string _PushTimeStr;

        public string PushTimeStr
        {
            get { return _PushTimeStr; }
            set
            {
                _PushTimeStr = value;
                OnPropertyChanged(() => PushTimeStr);
            }
        }

        private float _Rise;

        public float Rise
        {
            get { return _Rise; }
            set
            {
                _Rise = value;
                OnPropertyChanged(() => Rise);
            }
        }


        private float _RelateNow;

        public float RelateNow
        {
            get { return _RelateNow; }
            set
            {
                _RelateNow = value;
                OnPropertyChanged(() => RelateNow);
            }
        }

        private float _RelateScore;

        public float RelateScore
        {
            get { return _RelateScore; }
            set
            {
                _RelateScore = value;
                OnPropertyChanged(() => RelateScore);
            }
        }

        private float _BigOrderVolumeRate;
        /// <summary>
        /// 大单成交
        /// </summary>
        public float BigOrderVolumeRate
        {
            get { return _BigOrderVolumeRate; }
            set
            {
                _BigOrderVolumeRate = value;
                OnPropertyChanged(() => BigOrderVolumeRate);
            }
        }

        private float _Hsl;
        public float Hsl
        {
            get { return _Hsl; }
            set
            {
                _Hsl = value;
                OnPropertyChanged(() => Hsl);
            }
        }

        private float _VolumeRatio;
        public float VolumeRatio
        {
            get { return _VolumeRatio; }
            set
            {
                _VolumeRatio = value;
                OnPropertyChanged(() => VolumeRatio);
            }
        }

        #endregion
        /// <summary>
        /// Main-stock quote update: only Now changes, and the limit-up fields stay as built.
        /// </summary>
        public void SetData(SecQuote quote)
        {
            Now = quote.fNow;
        }
        
        /// <summary>
        /// Same as SetData, for the other quote type.
        /// </summary>
        public void SetNFQuoteData(NFQuoteSortDesc nf)
        {
            Now = nf.fNow;
        }
        /// <summary>
        /// Related-stock quote update from a full quote; it overwrites the Rise that the
        /// constructor took from fRise.
        /// </summary>
        public void SetRelateStockData(SecQuote quote)
        {
            this.RelateNow = quote.fNow;
            // Rise is a fraction of the close: now 11 with close 10 gives (11 - 10) / 10 = 0.1; a
            // zero now or close gives 0, which also avoids dividing by zero.
            this.Rise = (quote.fNow == 0 || quote.fClose == 0) ? 0 : (quote.fNow - quote.fClose) / quote.fClose;
            this.VolumeRatio = quote.fVolumeRatio;
            this.Hsl = quote.fFhsl;
        }
        /// <summary>
        /// Update from the other quote type: only RelateNow and Rise change, because this quote
        /// supplies no volume ratio or turnover figures.
        /// </summary>
        public void SetRelateNFQuoteData(NFQuoteSortDesc nf)
        {
            this.RelateNow = nf.fNow;
            // Same formula, with fPreClose as the base: now 9 with pre-close 10 gives -0.1.
            this.Rise = (nf.fNow == 0 || nf.fPreClose == 0) ? 0 : (nf.fNow - nf.fPreClose) / nf.fPreClose;
        }
    }
}
