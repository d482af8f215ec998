/*
 * Holds one security's quote snapshot as a tagged protocol struct: ReadFrom fills it from a decode
 * stream, WriteTo emits it, and Display prints it, and all three walk the same field list in the
 * same tag order. Market number, security type and stock code are derived lazily from the prefix
 * and remainder of sDtSecCode and cached in their fields, and SecCode joins them back into one
 * string. Two SetValue overloads overwrite an existing instance, one from a full quote and one
 * from a sort summary that carries only a subset of fields. The bid/offer totals, weighted prices
 * and order queues are never serialized and are filled only through their properties or
 * SetValue(SecQuote).
 */
using System;
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core;
using LANBENOR.Core.Protocol;
using LANBENOR.Utility;

namespace LANBENOR.Model
{
    public sealed class SecQuote : ProtocolStruct
    {
        /// <summary>
        /// Not part of the wire format; only the QuoteLevel property reads or writes it.
        /// </summary>
        QuoteLevel _quoteLevel;

        /// <summary>
        /// Cache for StockCode: while it is null or whitespace the getter fills it from sDtSecCode,
        /// and SetValue(SecQuote) copies it from the source quote.
        /// </summary>
        string _stockCode;

        /// <summary>
        /// Zero, the enum's default, means not yet derived; the StockType getter then parses it
        /// from sDtSecCode.
        /// </summary>
        E_SEC_TYPE _stockType;

        float _fClose;

        float _fOpen;

        float _fMax;

        float _fMin;

        float _fNow;

        float _fBuy;

        float _fSell;

        long _lVolume;

        long _lNowVolume;

        float _fAmout;

        long _lInside;

        long _lOutside;

        float _fTickdiff;

        float _fVolinstock;

        float _fFhsl;

        /// <summary>
        /// The buy and sell price and volume lists are serialized under tags 17 to 20; ToString
        /// reads only element 0 of each, and every use checks for null first.
        /// </summary>
        List<float> _vBuyp;

        List<long> _vBuyv;

        List<float> _vSellp;

        List<long> _vSellv;

        /// <summary>
        /// Held as a byte but decoded through a short in ReadFrom and narrowed back.
        /// </summary>
        byte _cInoutflag;

        long _lRestvol;

        int _iTpFlag;

        float _fSyl;

        int _iUpnum;

        int _iDownnum;

        float _fLtg;

        float _fYclose;

        long _lYvolinstock;

        float _fAverageprice;

        float _fTotalmarketvalue;

        float _fCirculationmarketvalue;

        int _iErveyhand;

        float _fDayincrease;

        float _fCointype;

        float _fHot;

        /// <summary>
        /// ToString converts this through DateTimeUtil.GetDateTime and prints only hours, minutes
        /// and seconds.
        /// </summary>
        int _iTime;

        int _eSecStatus;

        float _fFundNetValue;

        float _fMaxLimit;

        float _fMinLimit;

        long _lVolinstock;

        float _fVolumeRatio;

        /// <summary>
        /// Serialized under tag 200, outside the 0 to 43 run; it may be null, which ToString
        /// tolerates through a null-conditional read.
        /// </summary>
        OtherData _stOtherData;

        float _fSjl;

        /// <summary>
        /// This field and the ones down to _vOfferOrderQueue are not written by WriteTo, not read
        /// by ReadFrom and not printed by Display; only their properties and SetValue(SecQuote) set
        /// them.
        /// </summary>
        long _lTotalBidNum;

        long _lTotalOfferNum;

        float _fWeighteAvgBidPx;

        float _fWeighteAvgOfferPx;

        int _iActualBidOrderNum;

        int _iActualOfferOrderNum;

        List<int> _vBidOrderQueue;

        List<int> _vOfferOrderQueue;

        /// <summary>
        /// Cache for SecCode: null until the first read builds it, and SetValue(SecQuote) seeds it
        /// directly with the source's sDtSecCode.
        /// </summary>
        string _secCode;

        /// <summary>
        /// E_MT_NO marks the market as not yet derived, so the MarketNo getter tries to parse it
        /// from sDtSecCode.
        /// </summary>
        E_MARKET_TYPE _marketNo = E_MARKET_TYPE.E_MT_NO;

        /// <summary>
        /// Starts empty, so the derived getters, which need more than four characters, leave their
        /// fields alone until a code is set.
        /// </summary>
        string _sDtSecCode = string.Empty;

        string _sSecName = string.Empty;

        public SecQuote()
        {
        }

        public QuoteLevel QuoteLevel { get => _quoteLevel; set => _quoteLevel = value; }

        public string StockCode
        {
            get
            {
                // Re-derives only while the cache is empty; a value set through the setter or
                // derived earlier is returned as it is.
                if (string.IsNullOrWhiteSpace(_stockCode))
                {
                    // Needs more than four characters: the first two feed MarketNo, the next two
                    // feed StockType, and the rest is taken here, so "0102ABC" yields "ABC"; a
                    // null or four-character code leaves the cache unchanged.
                    if (sDtSecCode?.Length > 4)
                    {
                        _stockCode = sDtSecCode.Substring(4, sDtSecCode.Length - 4);
                    }
                }
                // Once filled, this value is returned even if sDtSecCode is changed later.
                return _stockCode;
            }
            set => _stockCode = value;
        }

        public E_MARKET_TYPE MarketNo
        {
            get
            {
                // Parsing runs only while the field still holds E_MT_NO, so a value from the
                // setter or an earlier parse is kept.
                if (_marketNo == E_MARKET_TYPE.E_MT_NO)
                {
                    if (sDtSecCode?.Length > 4)
                    {
                        // Enum.TryParse accepts the two-digit numeric prefix, so "01" gives the
                        // member whose value is 1 whether or not a name is defined for it; the
                        // result is ignored, and on failure the enum's default value is written
                        // into _marketNo.
                        System.Enum.TryParse(sDtSecCode.Substring(0, 2), out _marketNo);
                    }
                }
                return _marketNo;
            }
            set => _marketNo = value;
        }

        public E_SEC_TYPE StockType
        {
            get
            {
                if (_stockType == 0)
                {
                    if (sDtSecCode?.Length > 4)
                    {
                        // Parses the third and fourth characters, so "0102ABC" gives value 2; a
                        // failed parse writes 0, so the next read tries again.
                        System.Enum.TryParse(sDtSecCode.Substring(2, 2), out _stockType);
                    }
                }
                return _stockType;
            }
            set => _stockType = value;
        }

        /// <summary>
        /// Source string for StockCode, MarketNo and StockType; setting it does not clear their
        /// caches or the SecCode cache.
        /// </summary>
        public string sDtSecCode { get => _sDtSecCode; set => _sDtSecCode = value; }

        public string sSecName { get => _sSecName; set => _sSecName = value; }

        public float fClose { get => _fClose; set => _fClose = value; }

        public float fOpen { get => _fOpen; set => _fOpen = value; }

        public float fMax { get => _fMax; set => _fMax = value; }

        public float fMin { get => _fMin; set => _fMin = value; }

        public float fNow { get => _fNow; set => _fNow = value; }

        public float fBuy { get => _fBuy; set => _fBuy = value; }

        public float fSell { get => _fSell; set => _fSell = value; }

        public long lVolume { get => _lVolume; set => _lVolume = value; }

        public long lNowVolume { get => _lNowVolume; set => _lNowVolume = value; }

        public float fAmout { get => _fAmout; set => _fAmout = value; }

        public long lInside { get => _lInside; set => _lInside = value; }

        public long lOutside { get => _lOutside; set => _lOutside = value; }

        public float fTickdiff { get => _fTickdiff; set => _fTickdiff = value; }

        public float fVolinstock { get => _fVolinstock; set => _fVolinstock = value; }

        public float fFhsl { get => _fFhsl; set => _fFhsl = value; }

        public List<float> vBuyp { get => _vBuyp; set => _vBuyp = value; }

        public List<long> vBuyv { get => _vBuyv; set => _vBuyv = value; }

        public List<float> vSellp { get => _vSellp; set => _vSellp = value; }

        public List<long> vSellv { get => _vSellv; set => _vSellv = value; }

        public byte cInoutflag { get => _cInoutflag; set => _cInoutflag = value; }

        public long lRestvol { get => _lRestvol; set => _lRestvol = value; }

        public int iTpFlag { get => _iTpFlag; set => _iTpFlag = value; }

        public float fSyl { get => _fSyl; set => _fSyl = value; }

        public int iUpnum { get => _iUpnum; set => _iUpnum = value; }

        public int iDownnum { get => _iDownnum; set => _iDownnum = value; }

        public float fLtg { get => _fLtg; set => _fLtg = value; }

        public float fYclose { get => _fYclose; set => _fYclose = value; }

        public long lYvolinstock { get => _lYvolinstock; set => _lYvolinstock = value; }

        public float fAverageprice { get => _fAverageprice; set => _fAverageprice = value; }

        public float fTotalmarketvalue { get => _fTotalmarketvalue; set => _fTotalmarketvalue = value; }

        public float fCirculationmarketvalue { get => _fCirculationmarketvalue; set => _fCirculationmarketvalue = value; }

        public int iErveyhand { get => _iErveyhand; set => _iErveyhand = value; }

        public float fDayincrease { get => _fDayincrease; set => _fDayincrease = value; }

        public float fCointype { get => _fCointype; set => _fCointype = value; }

        public float fHot { get => _fHot; set => _fHot = value; }

        public int iTime { get => _iTime; set => _iTime = value; }

        public int eSecStatus { get => _eSecStatus; set => _eSecStatus = value; }

        public float fFundNetValue { get => _fFundNetValue; set => _fFundNetValue = value; }

        public float fMaxLimit { get => _fMaxLimit; set => _fMaxLimit = value; }

        public float fMinLimit { get => _fMinLimit; set => _fMinLimit = value; }

        public long lVolinstock { get => _lVolinstock; set => _lVolinstock = value; }

        public float fVolumeRatio { get => _fVolumeRatio; set => _fVolumeRatio = value; }

        public OtherData stOtherData { get => _stOtherData; set => _stOtherData = value; }

        /// <summary>
        /// 实际换手率
        /// </summary>
        public float fSjl { get => _fSjl; set => _fSjl = value; }

        public long lTotalBidNum { get => _lTotalBidNum; set => _lTotalBidNum = value; }

        public long lTotalOfferNum { get => _lTotalOfferNum; set => _lTotalOfferNum = value; }

        public float fWeighteAvgBidPx { get => _fWeighteAvgBidPx; set => _fWeighteAvgBidPx = value; }

        public float fWeighteAvgOfferPx { get => _fWeighteAvgOfferPx; set => _fWeighteAvgOfferPx = value; }

        public int iActualBidOrderNum { get => _iActualBidOrderNum; set => _iActualBidOrderNum = value; }

        public int iActualOfferOrderNum { get => _iActualOfferOrderNum; set => _iActualOfferOrderNum = value; }

        public List<int> vBidOrderQueue { get => _vBidOrderQueue; set => _vBidOrderQueue = value; }

        public List<int> vOfferOrderQueue { get => _vOfferOrderQueue; set => _vOfferOrderQueue = value; }

        /// <summary>
        /// Writes each serialized field under a fixed tag, 0 to 43 in field order and then 200 and
        /// 201; ReadFrom must read the same tags, so a new field needs one unused tag in both
        /// methods and an entry in Display.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);

            _os.Write(sDtSecCode, 0);
            _os.Write(sSecName, 1);
            _os.Write(fClose, 2);
            _os.Write(fOpen, 3);
            _os.Write(fMax, 4);
            _os.Write(fMin, 5);
            _os.Write(fNow, 6);
            _os.Write(fBuy, 7);
            _os.Write(fSell, 8);
            _os.Write(lVolume, 9);
            _os.Write(lNowVolume, 10);
            _os.Write(fAmout, 11);
            _os.Write(lInside, 12);
            _os.Write(lOutside, 13);
            _os.Write(fTickdiff, 14);
            _os.Write(fVolinstock, 15);
            _os.Write(fFhsl, 16);
            _os.Write(vBuyp, 17);
            _os.Write(vBuyv, 18);
            _os.Write(vSellp, 19);
            _os.Write(vSellv, 20);
            _os.Write(cInoutflag, 21);
            _os.Write(lRestvol, 22);
            _os.Write(iTpFlag, 23);
            _os.Write(fSyl, 24);
            _os.Write(iUpnum, 25);
            _os.Write(iDownnum, 26);
            _os.Write(fLtg, 27);
            _os.Write(fYclose, 28);
            _os.Write(lYvolinstock, 29);
            _os.Write(fAverageprice, 30);
            _os.Write(fTotalmarketvalue, 31);
            _os.Write(fCirculationmarketvalue, 32);
            _os.Write(iErveyhand, 33);
            _os.Write(fDayincrease, 34);
            _os.Write(fCointype, 35);
            _os.Write(fHot, 36);
            _os.Write(iTime, 37);
            _os.Write(eSecStatus, 38);
            _os.Write(fFundNetValue, 39);
            _os.Write(fMaxLimit, 40);
            _os.Write(fMinLimit, 41);
            _os.Write(lVolinstock, 42);
            _os.Write(fVolumeRatio, 43);
            // Tags jump from 43 to 200 here, so stOtherData and fSjl sit in a range of their own.
            _os.Write(stOtherData, 200);
            _os.Write(fSjl, 201);
        }

        /// <summary>
        /// Reads the tags WriteTo emits, passing each field's current value with its tag and
        /// storing the result back; the StockCode, MarketNo, StockType and SecCode caches are not
        /// reset here.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            sDtSecCode = _is.Read(sDtSecCode, 0, false);
            sSecName = _is.Read(sSecName, 1, false);
            fClose = _is.Read(fClose, 2, false);
            fOpen = _is.Read(fOpen, 3, false);
            fMax = _is.Read(fMax, 4, false);
            fMin = _is.Read(fMin, 5, false);
            fNow = _is.Read(fNow, 6, false);
            fBuy = _is.Read(fBuy, 7, false);
            fSell = _is.Read(fSell, 8, false);
            lVolume = _is.Read(lVolume, 9, false);
            lNowVolume = _is.Read(lNowVolume, 10, false);
            fAmout = _is.Read(fAmout, 11, false);
            lInside = _is.Read(lInside, 12, false);
            lOutside = _is.Read(lOutside, 13, false);
            fTickdiff = _is.Read(fTickdiff, 14, false);
            fVolinstock = _is.Read(fVolinstock, 15, false);
            fFhsl = _is.Read(fFhsl, 16, false);
            vBuyp = _is.Read(vBuyp, 17, false);
            vBuyv = _is.Read(vBuyv, 18, false);
            vSellp = _is.Read(vSellp, 19, false);
            vSellv = _is.Read(vSellv, 20, false);
            // The flag is read as a short and narrowed by a byte cast; under default unchecked
            // arithmetic a value of 300 keeps its low eight bits and becomes 44.
            cInoutflag = (byte)_is.Read((short)cInoutflag, 21, false);
            lRestvol = _is.Read(lRestvol, 22, false);
            iTpFlag = _is.Read(iTpFlag, 23, false);
            fSyl = _is.Read(fSyl, 24, false);
            iUpnum = _is.Read(iUpnum, 25, false);
            iDownnum = _is.Read(iDownnum, 26, false);
            fLtg = _is.Read(fLtg, 27, false);
            fYclose = _is.Read(fYclose, 28, false);
            lYvolinstock = _is.Read(lYvolinstock, 29, false);
            fAverageprice = _is.Read(fAverageprice, 30, false);
            fTotalmarketvalue = _is.Read(fTotalmarketvalue, 31, false);
            fCirculationmarketvalue = _is.Read(fCirculationmarketvalue, 32, false);
            iErveyhand = _is.Read(iErveyhand, 33, false);
            fDayincrease = _is.Read(fDayincrease, 34, false);
            fCointype = _is.Read(fCointype, 35, false);
            fHot = _is.Read(fHot, 36, false);
            iTime = _is.Read(iTime, 37, false);
            eSecStatus = _is.Read(eSecStatus, 38, false);
            fFundNetValue = _is.Read(fFundNetValue, 39, false);
            fMaxLimit = _is.Read(fMaxLimit, 40, false);
            fMinLimit = _is.Read(fMinLimit, 41, false);
            lVolinstock = _is.Read(lVolinstock, 42, false);
            fVolumeRatio = _is.Read(fVolumeRatio, 43, false);
            // This generic overload takes no current value, so stOtherData is replaced by whatever
            // the stream yields for tag 200.
            stOtherData = _is.Read<OtherData>(200, false);
            fSjl = _is.Read(fSjl, 201, false);
        }

        /// <summary>
        /// Prints the serialized fields in wire order, labelled with nameof, so renaming a property
        /// changes its label; the unserialized members are left out.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

            _ds.Display(sDtSecCode, nameof(sDtSecCode));
            _ds.Display(sSecName, nameof(sSecName));
            _ds.Display(fClose, nameof(fClose));
            _ds.Display(fOpen, nameof(fOpen));
            _ds.Display(fMax, nameof(fMax));
            _ds.Display(fMin, nameof(fMin));
            _ds.Display(fNow, nameof(fNow));
            _ds.Display(fBuy, nameof(fBuy));
            _ds.Display(fSell, nameof(fSell));
            _ds.Display(lVolume, nameof(lVolume));
            _ds.Display(lNowVolume, nameof(lNowVolume));
            _ds.Display(fAmout, nameof(fAmout));
            _ds.Display(lInside, nameof(lInside));
            _ds.Display(lOutside, nameof(lOutside));
            _ds.Display(fTickdiff, nameof(fTickdiff));
            _ds.Display(fVolinstock, nameof(fVolinstock));
            _ds.Display(fFhsl, nameof(fFhsl));
            _ds.Display(vBuyp, nameof(vBuyp));
            _ds.Display(vBuyv, nameof(vBuyv));
            _ds.Display(vSellp, nameof(vSellp));
            _ds.Display(vSellv, nameof(vSellv));
            _ds.Display(cInoutflag, nameof(cInoutflag));
            _ds.Display(lRestvol, nameof(lRestvol));
            _ds.Display(iTpFlag, nameof(iTpFlag));
            _ds.Display(fSyl, nameof(fSyl));
            _ds.Display(iUpnum, nameof(iUpnum));
            _ds.Display(iDownnum, nameof(iDownnum));
            _ds.Display(fLtg, nameof(fLtg));
            _ds.Display(fYclose, nameof(fYclose));
            _ds.Display(lYvolinstock, nameof(lYvolinstock));
            _ds.Display(fAverageprice, nameof(fAverageprice));
            _ds.Display(fTotalmarketvalue, nameof(fTotalmarketvalue));
            _ds.Display(fCirculationmarketvalue, nameof(fCirculationmarketvalue));
            _ds.Display(iErveyhand, nameof(iErveyhand));
            _ds.Display(fDayincrease, nameof(fDayincrease));
            _ds.Display(fCointype, nameof(fCointype));
            _ds.Display(fHot, nameof(fHot));
            _ds.Display(iTime, nameof(iTime));
            _ds.Display(eSecStatus, nameof(eSecStatus));
            _ds.Display(fFundNetValue, nameof(fFundNetValue));
            _ds.Display(fMaxLimit, nameof(fMaxLimit));
            _ds.Display(fMinLimit, nameof(fMinLimit));
            _ds.Display(lVolinstock, nameof(lVolinstock));
            _ds.Display(fVolumeRatio, nameof(fVolumeRatio));
            _ds.Display(stOtherData, nameof(stOtherData));
            _ds.Display(fSjl, nameof(fSjl));
        }

        /// <summary>
        /// Joins MarketNo, StockType and StockCode, padding each enum value from 0 to 9 to two
        /// digits: market 1, type 2 and code "ABC" give "0102ABC", while values above 9 are printed
        /// as they are and can widen the prefix.
        /// </summary>
        public string SecCode
        {
            get
            {
                // Built on first read only; later changes to sDtSecCode or the parts do not reach
                // the cached string.
                if (_secCode == null)
                {
                    string strMarketno = (int)MarketNo > 9 ? ((int)MarketNo).ToString() : $"0{(int)MarketNo}";
                    string strSectype = (int)StockType > 9 ? ((int)StockType).ToString() : $"0{(int)StockType}";

                    // A null StockCode concatenates as empty, so the result is then just the
                    // market and type prefix.
                    _secCode = strMarketno + strSectype + StockCode;
                }

                return _secCode;
            }
        }

        /// <summary>
        /// Builds one line of text: the time, code, name, fClose and fOpen, then fNow, average
        /// price, volumes, amount and the after-hours volume, followed by the first buy and sell
        /// price and volume.
        /// </summary>
        public override string ToString()
        {
            string str = string.Empty;
            str += string.Format("时间：{0}> 代码：{1} 简称：{2}  昨收：{3} 开盘：{4} ",
                DateTimeUtil.GetDateTime(iTime).ToString("HH:mm:ss"), sDtSecCode, sSecName, fClose, fOpen);
            // If stOtherData is null, the null-conditional gives null, which string.Format prints
            // as empty text.
            str += string.Format("现价：{0} 均价：{1} 现手：{2}  成交量：{3} 成交金额：{4} 盘后成交量：{5}", fNow, fAverageprice, lNowVolume, lVolume, fAmout, stOtherData?.lAfterVolume);
            // Each first-level value is appended on its own test, so a quote with prices but empty
            // volume lists prints only the prices.
            if (vBuyp?.Count > 0)
            {
                str += $" 买一价：{vBuyp[0]}";
            }

            if (vSellp?.Count > 0)
            {
                str += $" 卖一价：{vSellp[0]}";
            }

            if (vBuyv?.Count > 0)
            {
                str += $" 买一量：{vBuyv[0]}";
            }

            if (vSellv?.Count > 0)
            {
                str += $" 卖一量：{vSellv[0]}";
            }

            return str;
        }

        /// <summary>
        /// 实时下载时赋值内存
        /// </summary>
        public void SetValue(SecQuote quote)
        {
            // Reads the source through its getters, so its StockCode, MarketNo and StockType are
            // derived from its sDtSecCode before they are copied; a null source leaves this
            // instance unchanged.
            if (quote == null)
                return;

            _stockCode = quote.StockCode;
            _marketNo = quote.MarketNo;
            _stockType = quote.StockType;
            _sDtSecCode = quote.sDtSecCode;
            _sSecName = quote.sSecName;
            _fClose = quote.fClose;
            _fOpen = quote.fOpen;
            _fMax = quote.fMax;
            _fMin = quote.fMin;
            _fNow = quote.fNow;
            _fBuy = quote.fBuy;
            _fSell = quote.fSell;
            _lVolume = quote.lVolume;
            _lNowVolume = quote.lNowVolume;
            _fAmout = quote.fAmout;
            _lInside = quote.lInside;
            _lOutside = quote.lOutside;
            _fTickdiff = quote.fTickdiff;
            _fVolinstock = quote.fVolinstock;
            _fFhsl = quote.fFhsl;
            // The four depth lists are assigned by reference, so this instance and the source then
            // share the same list objects and a change through one shows in the other.
            vBuyp = quote.vBuyp;
            vBuyv = quote.vBuyv;
            vSellp = quote.vSellp;
            vSellv = quote.vSellv;
            _cInoutflag = quote.cInoutflag;
            _lRestvol = quote.lRestvol;
            _iTpFlag = quote.iTpFlag;
            _fSyl = quote.fSyl;
            _iUpnum = quote.iUpnum;
            _iDownnum = quote.iDownnum;
            _fLtg = quote.fLtg;
            _fYclose = quote.fYclose;
            _lYvolinstock = quote.lYvolinstock;
            _fAverageprice = quote.fAverageprice;
            _fTotalmarketvalue = quote.fTotalmarketvalue;
            _fCirculationmarketvalue = quote.fCirculationmarketvalue;
            _iErveyhand = quote.iErveyhand;
            _fDayincrease = quote.fDayincrease;
            _fCointype = quote.fCointype;
            _fHot = quote.fHot;
            _iTime = quote.iTime;
            _eSecStatus = quote.eSecStatus;
            _fFundNetValue = quote.fFundNetValue;
            _fMaxLimit = quote.fMaxLimit;
            _fMinLimit = quote.fMinLimit;
            _lVolinstock = quote.lVolinstock;
            _fVolumeRatio = quote.fVolumeRatio;
            _fSjl = quote.fSjl;
            // Seeds the SecCode cache with the source's sDtSecCode instead of letting the getter
            // build it from the copied parts.
            _secCode = quote.sDtSecCode;

            _lTotalBidNum = quote.lTotalBidNum;
            _lTotalOfferNum = quote.lTotalOfferNum;
            _fWeighteAvgBidPx = quote.fWeighteAvgBidPx;
            _fWeighteAvgOfferPx = quote.fWeighteAvgOfferPx;
            _iActualBidOrderNum = quote.iActualBidOrderNum;
            _iActualOfferOrderNum = quote.iActualOfferOrderNum;

            // The order queues are copied into new lists, unlike the depth lists; a null source
            // queue leaves this instance's queue as it was.
            if (quote.vBidOrderQueue != null)
                vBidOrderQueue = new List<int>(quote.vBidOrderQueue);
            if (quote.vOfferOrderQueue != null)
                vOfferOrderQueue = new List<int>(quote.vOfferOrderQueue);

            // OtherData goes through its copy constructor; a null source keeps the current
            // stOtherData.
            if (quote.stOtherData != null)
            {
                stOtherData = new OtherData(quote.stOtherData);
            }
        }

        /// <summary>
        /// 异动客户端，使用简略赋值行情信息
        /// </summary>
        public void SetValue(NFQuoteSortDesc quote)
        {
            // Fills only the fields the summary carries, mapping fPreClose, fHigh and fLow to
            // fClose, fMax and fMin; the depth lists, fBuy, fSell and the other fields keep their
            // previous values, and a null summary changes nothing.
            if (quote == null)
                return;

            _sDtSecCode = quote.sSecCode;
            _sSecName = quote.sSecName;
            _fClose = quote.fPreClose;
            _fOpen = quote.fOpen;
            _fMax = quote.fHigh;
            _fMin = quote.fLow;
            _fNow = quote.fNow;
            _lVolume = quote.lVolume;
            _fAmout = quote.fAmout;
            _fFhsl = quote.fFhsl;
            _iTpFlag = 2;//简略类型
            _fSyl = quote.fSyl;
            _fTotalmarketvalue = quote.fTotalmarketvalue;
            _fCirculationmarketvalue = quote.fCirculationmarketvalue;
            _iTime = quote.iTime;
            _eSecStatus = quote.eSecStatus;
            _fVolumeRatio = quote.fVolumeRatio;

            // Always replaces OtherData, which drops any other fields it held. The fifteen-minute
            // speed is filled from the fifteen-minute source value.
            stOtherData = new OtherData()
            {
                fFiveMinChangeSpeed = quote.fFiveMinChangeSpeed,
                fTenMinChangeSpeed = quote.fTenMinChangeSpeed,
                fFifteenMinChangeSpeed = quote.fFifteenMinChangeSpeed,
                fDay5Preclose = quote.fDay5Preclose,
                fDay10Preclose = quote.fDay10Preclose,
                fDay20Preclose = quote.fDay20Preclose,
                fDay30Preclose = quote.fDay30Preclose
            };
        }


        /// <summary>涨跌：最新价减昨收</summary>
        public float UpDowns => fClose == 0 ? 0f : fNow - fClose;

        /// <summary>涨跌幅（%）</summary>
        public float UpDownsRate => fClose == 0 ? 0f : (fNow - fClose) / fClose * 100f;
    }
}
