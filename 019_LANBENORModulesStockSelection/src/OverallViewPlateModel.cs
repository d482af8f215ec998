/*
 * Represents one plate row for a stock-selection list, built from either of two server plate
 * records and then refreshed from live quotes through SyncQuote. Most metrics come in pairs, a raw
 * number and a display string made by ConvertToChineseUnitNumber or by two-decimal formatting, and
 * wherever one of a pair is set the other is set with it. Properties with explicit setters raise
 * change notifications through ViewModelBase; auto-properties such as fNetMoney, lVol and the
 * signal tags do not, so bindings to them will not see later changes.
 */
using LANBENOR.DataCenter.Service;
using LANBENOR.Model;
using LANBENOR.Model.ComponetModel;
using LANBENOR.Utility;
using System;

namespace LANBENOR.Modules.StockSelection
{
    internal class OverallViewPlateModel : ViewModelBase, IStock
    {
        public int PickUpGroupID { get; set; }
        public int PickUpGroupID1 { get; set; }
        public string ReasonEvent { get; set; }

        /// <summary>
        /// SecCode keeps the plate code as received, while StockCode is derived from it by
        /// ComponetConvert.GetStockCode.
        /// </summary>
        public string SecCode { get; set; }
        public string StockName { get; set; }
        public string StockCode { get; set; }
        private float _ChangePct;
        /// <summary>
        /// The constructors copy the record's fChg unchanged; SyncQuote replaces it with a fraction
        /// computed from the quote.
        /// </summary>
        public float ChangePct
        {
            get
            {
                return _ChangePct;
            }

            set
            {
                _ChangePct = value;
                OnPropertyChanged(() => ChangePct);
            }
        }
        private int _iCurrentSig;
        /// <summary>
        /// Only the ProPlateChanceItem constructor fills this; objects built from StPlateChance
        /// keep 0.
        /// </summary>
        public int iCurrentSig
        {
            get
            {
                return _iCurrentSig;
            }

            set
            {
                _iCurrentSig = value;
                OnPropertyChanged(() => iCurrentSig);
            }
        }
        /// <summary>
        /// Taken from iLimitCount or iLimitUpCount, depending on which record built the object.
        /// </summary>
        private int _iLimitCount;
        public int iLimitCount
        {
            get
            {
                return _iLimitCount;
            }

            set
            {
                _iLimitCount = value;
                OnPropertyChanged(() => iLimitCount);
            }
        }
        private float _dChanceStrength;
        public float dChanceStrength
        {
            get
            {
                return _dChanceStrength;
            }

            set
            {
                _dChanceStrength = value;
                OnPropertyChanged(() => dChanceStrength);
            }
        }
        private string _sNetVolume;
        public string sNetVolume
        {
            get
            {
                return _sNetVolume;
            }

            set
            {
                _sNetVolume = value;
                OnPropertyChanged(() => sNetVolume);
            }
        }
        /// <summary>
        /// Raw net volume without change notification; only the string form sNetVolume notifies,
        /// and SyncQuote leaves both untouched.
        /// </summary>
        public float fNetVolume { get; set; }
        private string _sNetMoney;
        public string sNetMoney
        {
            get
            {
                return _sNetMoney;
            }

            set
            {
                _sNetMoney = value;
                OnPropertyChanged(() => sNetMoney);
            }
        }

        public float fNetMoney { get; set; }
        private float _fChgRatio;
        public float fChgRatio
        {
            get
            {
                return _fChgRatio;
            }

            set
            {
                _fChgRatio = value;
                OnPropertyChanged(() => fChgRatio);
            }
        }
        private float _fHsl;
        public float fHsl
        {
            get
            {
                return _fHsl;
            }

            set
            {
                _fHsl = value;
                OnPropertyChanged(() => fHsl);
            }
        }
        private float _f5DayChg;
        public float f5DayChg
        {
            get
            {
                return _f5DayChg;
            }

            set
            {
                _f5DayChg = value;
                OnPropertyChanged(() => f5DayChg);
            }
        }
        private float _f10DayChg;
        public float f10DayChg
        {
            get
            {
                return _f10DayChg;
            }

            set
            {
                _f10DayChg = value;
                OnPropertyChanged(() => f10DayChg);
            }
        }
        private float _f20DayChg;
        public float f20DayChg
        {
            get
            {
                return _f20DayChg;
            }

            set
            {
                _f20DayChg = value;
                OnPropertyChanged(() => f20DayChg);
            }
        }
        private string _sVol;
        public string sVol
        {
            get
            {
                return _sVol;
            }

            set
            {
                _sVol = value;
                OnPropertyChanged(() => sVol);
            }
        }
        public long lVol { get; set; }
        private string _sAmount;
        public string sAmount
        {
            get
            {
                return _sAmount;
            }

            set
            {
                _sAmount = value;
                OnPropertyChanged(() => sAmount);
            }
        }
        public float fAmount { get; set; }
        private string _sLTSZ;
        public string sLTSZ
        {
            get
            {
                return _sLTSZ;
            }

            set
            {
                _sLTSZ = value;
                OnPropertyChanged(() => sLTSZ);
            }
        }
        public float fLTSZ { get; set; }
        private string _sZSZ;
        public string sZSZ
        {
            get
            {
                return _sZSZ;
            }

            set
            {
                _sZSZ = value;
                OnPropertyChanged(() => sZSZ);
            }
        }
        public float fZSZ { get; set; }
        private float _fAmountRatio;
        public float fAmountRatio
        {
            get
            {
                return _fAmountRatio;
            }

            set
            {
                _fAmountRatio = value;
                OnPropertyChanged(() => fAmountRatio);
            }
        }
        private int _iBullbearSig;
        public int iBullbearSig
        {
            get
            {
                return _iBullbearSig;
            }

            set
            {
                _iBullbearSig = value;
                OnPropertyChanged(() => iBullbearSig);
            }
        }
        /// <summary>
        /// Filled only by the StPlateChance constructor, from the plate name via
        /// IBaseData.GetShortSpell; otherwise null.
        /// </summary>
        public string ShortSpell { set; get; }

        private int _PushTag;
        public int PushTag
        {
            get { return _PushTag; }
            // Notifies by a string name instead of an expression like the other setters, so
            // renaming the property also means changing this literal.
            set { _PushTag = value; OnPropertyChanged("PushTag"); }
        }

        /// <summary>
        /// stCaopanSig comes only from ProPlateChanceItem, stLongTag and stShortTag only from
        /// StPlateChance; whichever the constructor did not set stays null.
        /// </summary>
        public LongShortTag stCaopanSig { get; set; }
        public LongShortTag stShortTag { get; set; }
        public LongShortTag stLongTag { get; set; }


        /// <summary>
        /// Leaves every field at its default; nothing is computed until properties are set or
        /// SyncQuote runs.
        /// </summary>
        public OverallViewPlateModel()
        {

        }

        public OverallViewPlateModel(ProPlateChanceItem plate)
        {
            SecCode = plate.sPlateCode;
            StockCode = ComponetConvert.GetStockCode(plate.sPlateCode);
            StockName = plate.sName;
            ChangePct = plate.fChg;
            iLimitCount = plate.iLimitCount;
            iCurrentSig = plate.iCurrentSig;
            dChanceStrength = plate.dChanceStrength;
            fNetVolume = plate.fNetVolume;
            // Rounding and then F2 formatting turns, for example, 3.14159 into "3.14"; a negative
            // net volume keeps its sign.
            sNetVolume = Math.Round(plate.fNetVolume, 2).ToString("F2");
            fNetMoney = plate.fNetMoney;
            // Money, volume and market value strings come from ConvertToChineseUnitNumber, with
            // the raw number kept beside them.
            sNetMoney = plate.fNetMoney.ConvertToChineseUnitNumber();
            fChgRatio = plate.fChgRatio;
            fHsl = plate.fHsl;
            f5DayChg = plate.f5DayChg;
            f10DayChg = plate.f10DayChg;
            f20DayChg = plate.f20DayChg;
            lVol = plate.lVol;
            sVol = plate.lVol.ConvertToChineseUnitNumber();
            fAmount = plate.fAmount;
            sAmount = plate.fAmount.ConvertToChineseUnitNumber();
            fLTSZ = plate.fLTSZ;
            sLTSZ = plate.fLTSZ.ConvertToChineseUnitNumber();
            fZSZ = plate.fZSZ;
            sZSZ = plate.fZSZ.ConvertToChineseUnitNumber();
            fAmountRatio = plate.fAmountRatio;
            stCaopanSig = plate.stCaopanSig;
            // SetSortId is called only on a tag that is present; a missing tag stays null without
            // error.
            stCaopanSig?.SetSortId();
        }

        /// <summary>
        /// Same mapping as the other constructor apart from field names, with long and short tags
        /// in place of the operating signal, no iCurrentSig and an added short spell lookup.
        /// </summary>
        public OverallViewPlateModel(StPlateChance plate)
        {
            SecCode = plate.sPlateCode;
            StockCode = ComponetConvert.GetStockCode(plate.sPlateCode); ;
            StockName = plate.sPlateName;
            ChangePct = plate.fChg;
            iLimitCount = plate.iLimitUpCount;
            dChanceStrength = plate.dChanceStrength;
            fNetVolume = plate.fNetVolume;
            sNetVolume = Math.Round(plate.fNetVolume, 2).ToString("F2");
            fNetMoney = plate.fNetMoney;
            sNetMoney = plate.fNetMoney.ConvertToChineseUnitNumber();
            fChgRatio = plate.fChgRatio;
            fHsl = plate.fHsl;
            f5DayChg = plate.f5DayChg;
            f10DayChg = plate.f10DayChg;
            f20DayChg = plate.f20DayChg;
            lVol = plate.lVol;
            sVol = plate.lVol.ConvertToChineseUnitNumber();
            fAmount = plate.fAmount;
            sAmount = plate.fAmount.ConvertToChineseUnitNumber();
            fLTSZ = plate.fLTSZ;
            sLTSZ = plate.fLTSZ.ConvertToChineseUnitNumber();
            fZSZ = plate.fZSZ;
            sZSZ = plate.fZSZ.ConvertToChineseUnitNumber();
            fAmountRatio = plate.fAmountRatio;
            stLongTag = plate.stLongTag;
            stLongTag?.SetSortId();
            stShortTag = plate.stShortTag;
            stShortTag?.SetSortId();
            // Resolves IBaseData from DataCenterContext on every construction; StockName must
            // already be set above.
            ShortSpell = DataCenter.DataCenterContext.Get<IBaseData>().GetShortSpell(StockName);
        }

        /// <summary>
        /// Refreshes price-derived fields in place, and a null quote changes nothing; code, name,
        /// limit count, chance strength, signal tags, net volume and net money are not touched.
        /// </summary>
        public void SyncQuote(SecQuote quote)
        {
            if (quote != null)
            {
                    // Gives 0 when the current price or previous close is zero or the price has
                    // not moved, so there is no division by zero; otherwise fNow 10.5 and fClose
                    // 10 give (10.5 - 10) / 10 = 0.05.
                    ChangePct = quote.fNow == 0 || quote.fClose == 0 || quote.fNow - quote.fClose == 0? 0:(quote.fNow - quote.fClose) / quote.fClose;

                // Five-minute change speed, or 0 when the quote carries no stOtherData.
                fChgRatio = quote.stOtherData == null ? 0 : quote.stOtherData.fFiveMinChangeSpeed;
                fHsl = quote.fFhsl;
                // Same pattern as ChangePct against the close five, ten and twenty days back: fNow
                // 11 with fDay5Preclose 10 gives 0.1, while missing stOtherData or a zero price
                // gives 0.
                f5DayChg = quote.stOtherData == null || quote.fNow == 0 || quote.stOtherData.fDay5Preclose == 0 || quote.fNow - quote.stOtherData.fDay5Preclose == 0 ? 0 : (quote.fNow - quote.stOtherData.fDay5Preclose) / quote.stOtherData.fDay5Preclose;
                f10DayChg = quote.stOtherData == null || quote.fNow == 0 || quote.stOtherData.fDay10Preclose == 0 || quote.fNow - quote.stOtherData.fDay10Preclose == 0 ? 0 : (quote.fNow - quote.stOtherData.fDay10Preclose) / quote.stOtherData.fDay10Preclose;
                f20DayChg = quote.stOtherData == null || quote.fNow == 0 || quote.stOtherData.fDay20Preclose == 0 || quote.fNow - quote.stOtherData.fDay20Preclose == 0 ? 0 : (quote.fNow - quote.stOtherData.fDay20Preclose) / quote.stOtherData.fDay20Preclose;

                lVol = quote.lVolume;
                sVol = quote.lVolume.ConvertToChineseUnitNumber();
                fAmount = quote.fAmout;
                sAmount = quote.fAmout.ConvertToChineseUnitNumber();
                fLTSZ = quote.fCirculationmarketvalue;
                sLTSZ = quote.fCirculationmarketvalue.ConvertToChineseUnitNumber();
                fZSZ = quote.fTotalmarketvalue;
                sZSZ = quote.fTotalmarketvalue.ConvertToChineseUnitNumber();
                // Amount relative to circulating market value, e.g. 5e8 over 1e10 gives 0.05; a
                // zero amount yields 0 without dividing.
                fAmountRatio = quote.fAmout == 0 ? 0 : quote.fAmout / quote.fCirculationmarketvalue;
            }
        }
    }
}
