/*
 * Holds one stock record of thirty-two scalar members: four strings, prices and market values,
 * limit-up times and counts, volumes and amounts, three bool flags and a pool type. WriteTo and
 * ReadFrom carry them under tags 0 to 31 in declaration order, and Display prints them by name in
 * that same order. There are no lists or nested structs, so after construction every member holds
 * a value: strings empty, numbers zero, flags false.
 */
using System.Text;
using LANBENOR.Core.Protocol;
using System.Xml.Serialization;

namespace LANBENOR.Model
{
    public sealed class LimitStockInfo : ProtocolStruct
    {
        /// <summary>
        /// sDtSecCode:证券编码
        /// </summary>
        private string _sDtSecCode = string.Empty;
        /// <summary>
        /// sSecName:证券名称
        /// </summary>
        private string _sSecName = string.Empty;
        /// <summary>
        /// fNow:现价
        /// </summary>
        private float _fNow = 0;
        /// <summary>
        /// fFhsl:涨幅值
        /// </summary>
        private float _fFhsl = 0;
        /// <summary>
        /// fTotalmarketvalue:总市值
        /// </summary>
        private float _fTotalmarketvalue = 0;
        /// <summary>
        /// fCirculationmarketvalue:流通市值
        /// </summary>
        private float _fCirculationmarketvalue = 0;
        /// <summary>
        /// iFirstLimitUpTime:首次涨板时间
        /// </summary>
        private int _iFirstLimitUpTime = 0;
        /// <summary>
        /// iLastLimitUpTime:最后涨板时间
        /// </summary>
        private int _iLastLimitUpTime = 0;
        /// <summary>
        /// iOpenLimitNum:断板次数
        /// </summary>
        private int _iOpenLimitNum = 0;
        /// <summary>
        /// sStockLimitUpInfo:涨停原因
        /// </summary>
        private string _sStockLimitUpInfo = string.Empty;
        /// <summary>
        /// fChangePercentRatio:涨幅
        /// </summary>
        private float _fChangePercentRatio = 0;
        /// <summary>
        /// This float is carried at tag 11, right after fChangePercentRatio. Like every float here
        /// it starts at zero and is copied as is; no code links it to the other ratio fields.
        /// </summary>
        private float _fNextChangePercentRatio = 0;
        /// <summary>
        /// fLimitUpRatio:最终换手率
        /// </summary>
        private float _fLimitUpRatio = 0;
        /// <summary>
        /// This float is carried at tag 13, apart from fTotalmarketvalue and
        /// fCirculationmarketvalue at tags 4 and 5. Nothing here derives one market value from
        /// another.
        /// </summary>
        private float _fActualmarketvalue = 0;
        /// <summary>
        /// iContinueLimitUpNum:连续涨板天数
        /// </summary>
        private int _iContinueLimitUpNum = 0;
        /// <summary>
        /// iDirectLimitUpNum:一字涨停天数
        /// </summary>
        private int _iDirectLimitUpNum = 0;
        /// <summary>
        /// lLimitUpVolum:
        /// </summary>
        private long _lLimitUpVolum = 0;
        /// <summary>
        /// fLimitUpValue:封单金额
        /// </summary>
        private float _fLimitUpValue = 0;
        /// <summary>
        /// lVolume:
        /// </summary>
        private long _lVolume = 0;
        /// <summary>
        /// This float is carried at tag 19, directly after the long lVolume at tag 18. The amount
        /// is stored on its own, not computed from volume and price.
        /// </summary>
        private float _fAmout = 0;
        /// <summary>
        /// fChangePrice:
        /// </summary>
        private float _fChangePrice = 0;
        /// <summary>
        /// fUpOrDownRatio:涨跌幅
        /// </summary>
        private float _fUpOrDownRatio = 0;
        /// <summary>
        /// fVolumeRatio:
        /// </summary>
        private float _fVolumeRatio = 0;
        /// <summary>
        /// lBigOrderVolume:
        /// </summary>
        private long _lBigOrderVolume = 0;
        /// <summary>
        /// iLastOpenLimitUpTime:最后打开涨停
        /// </summary>
        private int _iLastOpenLimitUpTime = 0;
        /// <summary>
        /// bIsKCStock:
        /// </summary>
        private bool _bIsKCStock = false;
        /// <summary>
        /// bIsNewStock:
        /// </summary>
        private bool _bIsNewStock = false;
        /// <summary>
        /// bIsSTStock:
        /// </summary>
        private bool _bIsSTStock = false;
        /// <summary>
        /// iStockPoolType:
        /// </summary>
        private int _iStockPoolType = 0;
        /// <summary>
        /// fBigOrderVolumeRate:最近5天攻击性占比(5天攻击力占比)
        /// </summary>
        private float _fBigOrderVolumeRate = 0;
        /// <summary>
        /// l5DaysBigOrderVolume:最近5天攻击性(5天攻击力)
        /// </summary>
        private long _l5DaysBigOrderVolume = 0;
        /// <summary>
        /// sHisLimitUpStockInfo:历史涨停原因(5天)
        /// </summary>
        private string _sHisLimitUpStockInfo = string.Empty;
        /// <summary>
        /// The constructor relies only on field initializers. An instance written right away passes
        /// empty strings, zeros and false to the encoder for all thirty-two tags.
        /// </summary>
        public LimitStockInfo()
        {
        }


        public string sDtSecCode
        {
            get { return _sDtSecCode; }
            set { _sDtSecCode = value; }
        }
        public string sSecName
        {
            get { return _sSecName; }
            set { _sSecName = value; }
        }
        public float fNow
        {
            get { return _fNow; }
            set { _fNow = value; }
        }
        public float fFhsl
        {
            get { return _fFhsl; }
            set { _fFhsl = value; }
        }
        public float fTotalmarketvalue
        {
            get { return _fTotalmarketvalue; }
            set { _fTotalmarketvalue = value; }
        }
        public float fCirculationmarketvalue
        {
            get { return _fCirculationmarketvalue; }
            set { _fCirculationmarketvalue = value; }
        }
        /// <summary>
        /// Both limit-up times are ints with no enforced unit or format. Nothing checks that
        /// iFirstLimitUpTime is not later than iLastLimitUpTime.
        /// </summary>
        public int iFirstLimitUpTime
        {
            get { return _iFirstLimitUpTime; }
            set { _iFirstLimitUpTime = value; }
        }
        public int iLastLimitUpTime
        {
            get { return _iLastLimitUpTime; }
            set { _iLastLimitUpTime = value; }
        }
        /// <summary>
        /// iOpenLimitNum is a plain counter with no lower bound, so a negative value is stored and
        /// encoded unchanged.
        /// </summary>
        public int iOpenLimitNum
        {
            get { return _iOpenLimitNum; }
            set { _iOpenLimitNum = value; }
        }
        public string sStockLimitUpInfo
        {
            get { return _sStockLimitUpInfo; }
            set { _sStockLimitUpInfo = value; }
        }
        public float fChangePercentRatio
        {
            get { return _fChangePercentRatio; }
            set { _fChangePercentRatio = value; }
        }
        public float fNextChangePercentRatio
        {
            get { return _fNextChangePercentRatio; }
            set { _fNextChangePercentRatio = value; }
        }
        public float fLimitUpRatio
        {
            get { return _fLimitUpRatio; }
            set { _fLimitUpRatio = value; }
        }
        public float fActualmarketvalue
        {
            get { return _fActualmarketvalue; }
            set { _fActualmarketvalue = value; }
        }
        /// <summary>
        /// iContinueLimitUpNum and iDirectLimitUpNum are independent ints; nothing keeps the second
        /// at or below the first.
        /// </summary>
        public int iContinueLimitUpNum
        {
            get { return _iContinueLimitUpNum; }
            set { _iContinueLimitUpNum = value; }
        }
        public int iDirectLimitUpNum
        {
            get { return _iDirectLimitUpNum; }
            set { _iDirectLimitUpNum = value; }
        }
        /// <summary>
        /// Volume-type members (lLimitUpVolum, lVolume, lBigOrderVolume, l5DaysBigOrderVolume) are
        /// long, so large counts keep full precision. Money and ratio members are float and keep
        /// only about seven significant digits. For example, 123456789 stored in a float becomes
        /// 123456792.
        /// </summary>
        public long lLimitUpVolum
        {
            get { return _lLimitUpVolum; }
            set { _lLimitUpVolum = value; }
        }
        public float fLimitUpValue
        {
            get { return _fLimitUpValue; }
            set { _fLimitUpValue = value; }
        }
        public long lVolume
        {
            get { return _lVolume; }
            set { _lVolume = value; }
        }
        public float fAmout
        {
            get { return _fAmout; }
            set { _fAmout = value; }
        }
        public float fChangePrice
        {
            get { return _fChangePrice; }
            set { _fChangePrice = value; }
        }
        public float fUpOrDownRatio
        {
            get { return _fUpOrDownRatio; }
            set { _fUpOrDownRatio = value; }
        }
        public float fVolumeRatio
        {
            get { return _fVolumeRatio; }
            set { _fVolumeRatio = value; }
        }
        public long lBigOrderVolume
        {
            get { return _lBigOrderVolume; }
            set { _lBigOrderVolume = value; }
        }
        public int iLastOpenLimitUpTime
        {
            get { return _iLastOpenLimitUpTime; }
            set { _iLastOpenLimitUpTime = value; }
        }
        /// <summary>
        /// The three flags are independent bools, so a stock can carry any combination, including
        /// all true. They occupy tags 25 to 27.
        /// </summary>
        public bool bIsKCStock
        {
            get { return _bIsKCStock; }
            set { _bIsKCStock = value; }
        }
        public bool bIsNewStock
        {
            get { return _bIsNewStock; }
            set { _bIsNewStock = value; }
        }
        public bool bIsSTStock
        {
            get { return _bIsSTStock; }
            set { _bIsSTStock = value; }
        }
        /// <summary>
        /// No codes for iStockPoolType are defined in this class, so any int passes through WriteTo
        /// and ReadFrom unchanged.
        /// </summary>
        public int iStockPoolType
        {
            get { return _iStockPoolType; }
            set { _iStockPoolType = value; }
        }
        /// <summary>
        /// fBigOrderVolumeRate at tag 29 sits beside l5DaysBigOrderVolume at tag 30 but is not
        /// derived from it. The caller or the decoder must set each one.
        /// </summary>
        public float fBigOrderVolumeRate
        {
            get { return _fBigOrderVolumeRate; }
            set { _fBigOrderVolumeRate = value; }
        }
        public long l5DaysBigOrderVolume
        {
            get { return _l5DaysBigOrderVolume; }
            set { _l5DaysBigOrderVolume = value; }
        }
        public string sHisLimitUpStockInfo
        {
            get { return _sHisLimitUpStockInfo; }
            set { _sHisLimitUpStockInfo = value; }
        }


        /// <summary>
        /// Hands all thirty-two members to the encoder in tag order 0 to 31. The overload used for
        /// each is picked by the member's static type. Changing a field from float to long, for
        /// instance, changes which Write and Read overloads handle that tag on both sides.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            // sDtSecCode and sSecName start as empty strings. An unset record therefore passes
            // non-null strings at tags 0 and 1 unless a caller assigns null.
            _os.Write(this.sDtSecCode, 0);
            _os.Write(this.sSecName, 1);
            _os.Write(this.fNow, 2);
            _os.Write(this.fFhsl, 3);
            _os.Write(this.fTotalmarketvalue, 4);
            _os.Write(this.fCirculationmarketvalue, 5);
            _os.Write(this.iFirstLimitUpTime, 6);
            _os.Write(this.iLastLimitUpTime, 7);
            _os.Write(this.iOpenLimitNum, 8);
            _os.Write(this.sStockLimitUpInfo, 9);
            _os.Write(this.fChangePercentRatio, 10);
            _os.Write(this.fNextChangePercentRatio, 11);
            _os.Write(this.fLimitUpRatio, 12);
            _os.Write(this.fActualmarketvalue, 13);
            _os.Write(this.iContinueLimitUpNum, 14);
            _os.Write(this.iDirectLimitUpNum, 15);
            _os.Write(this.lLimitUpVolum, 16);
            _os.Write(this.fLimitUpValue, 17);
            _os.Write(this.lVolume, 18);
            _os.Write(this.fAmout, 19);
            _os.Write(this.fChangePrice, 20);
            _os.Write(this.fUpOrDownRatio, 21);
            _os.Write(this.fVolumeRatio, 22);
            _os.Write(this.lBigOrderVolume, 23);
            _os.Write(this.iLastOpenLimitUpTime, 24);
            // Tag numbers are literals, so reordering these lines keeps each member on its tag;
            // only editing a number moves a member.
            _os.Write(this.bIsKCStock, 25);
            _os.Write(this.bIsNewStock, 26);
            _os.Write(this.bIsSTStock, 27);
            _os.Write(this.iStockPoolType, 28);
            _os.Write(this.fBigOrderVolumeRate, 29);
            _os.Write(this.l5DaysBigOrderVolume, 30);
            // sHisLimitUpStockInfo takes the last tag, 31. A new member would start at 32 in
            // WriteTo, ReadFrom and Display alike.
            _os.Write(this.sHisLimitUpStockInfo, 31);
        }
        /// <summary>
        /// Reads each tag back into the member that wrote it and assigns the result through the
        /// property. The first argument to Read is the member's current value, and its static type
        /// selects the matching overload.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.sDtSecCode = _is.Read(this.sDtSecCode, 0, false);
            this.sSecName = _is.Read(this.sSecName, 1, false);
            this.fNow = _is.Read(this.fNow, 2, false);
            this.fFhsl = _is.Read(this.fFhsl, 3, false);
            this.fTotalmarketvalue = _is.Read(this.fTotalmarketvalue, 4, false);
            this.fCirculationmarketvalue = _is.Read(this.fCirculationmarketvalue, 5, false);
            this.iFirstLimitUpTime = _is.Read(this.iFirstLimitUpTime, 6, false);
            this.iLastLimitUpTime = _is.Read(this.iLastLimitUpTime, 7, false);
            this.iOpenLimitNum = _is.Read(this.iOpenLimitNum, 8, false);
            this.sStockLimitUpInfo = _is.Read(this.sStockLimitUpInfo, 9, false);
            this.fChangePercentRatio = _is.Read(this.fChangePercentRatio, 10, false);
            // fNextChangePercentRatio at tag 11 is read between tags 10 and 12, exactly where
            // WriteTo places it. Keeping both methods in the same order makes it easy to compare
            // them line by line.
            this.fNextChangePercentRatio = _is.Read(this.fNextChangePercentRatio, 11, false);
            this.fLimitUpRatio = _is.Read(this.fLimitUpRatio, 12, false);
            this.fActualmarketvalue = _is.Read(this.fActualmarketvalue, 13, false);
            this.iContinueLimitUpNum = _is.Read(this.iContinueLimitUpNum, 14, false);
            this.iDirectLimitUpNum = _is.Read(this.iDirectLimitUpNum, 15, false);
            this.lLimitUpVolum = _is.Read(this.lLimitUpVolum, 16, false);
            this.fLimitUpValue = _is.Read(this.fLimitUpValue, 17, false);
            this.lVolume = _is.Read(this.lVolume, 18, false);
            this.fAmout = _is.Read(this.fAmout, 19, false);
            this.fChangePrice = _is.Read(this.fChangePrice, 20, false);
            this.fUpOrDownRatio = _is.Read(this.fUpOrDownRatio, 21, false);
            this.fVolumeRatio = _is.Read(this.fVolumeRatio, 22, false);
            this.lBigOrderVolume = _is.Read(this.lBigOrderVolume, 23, false);
            this.iLastOpenLimitUpTime = _is.Read(this.iLastOpenLimitUpTime, 24, false);
            // The flags are read back at the same tags 25 to 27 they were written under. All three
            // calls share one overload, so a typo pointing two flags at one tag would compile
            // without complaint.
            this.bIsKCStock = _is.Read(this.bIsKCStock, 25, false);
            this.bIsNewStock = _is.Read(this.bIsNewStock, 26, false);
            this.bIsSTStock = _is.Read(this.bIsSTStock, 27, false);
            this.iStockPoolType = _is.Read(this.iStockPoolType, 28, false);
            this.fBigOrderVolumeRate = _is.Read(this.fBigOrderVolumeRate, 29, false);
            this.l5DaysBigOrderVolume = _is.Read(this.l5DaysBigOrderVolume, 30, false);
            this.sHisLimitUpStockInfo = _is.Read(this.sHisLimitUpStockInfo, 31, false);
        }
        /// <summary>
        /// Prints the members in tag order, labelled with their property names, so the output lines
        /// up with WriteTo entry by entry.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.sDtSecCode, "sDtSecCode");
            _ds.Display(this.sSecName, "sSecName");
            _ds.Display(this.fNow, "fNow");
            _ds.Display(this.fFhsl, "fFhsl");
            _ds.Display(this.fTotalmarketvalue, "fTotalmarketvalue");
            _ds.Display(this.fCirculationmarketvalue, "fCirculationmarketvalue");
            _ds.Display(this.iFirstLimitUpTime, "iFirstLimitUpTime");
            _ds.Display(this.iLastLimitUpTime, "iLastLimitUpTime");
            _ds.Display(this.iOpenLimitNum, "iOpenLimitNum");
            _ds.Display(this.sStockLimitUpInfo, "sStockLimitUpInfo");
            _ds.Display(this.fChangePercentRatio, "fChangePercentRatio");
            _ds.Display(this.fNextChangePercentRatio, "fNextChangePercentRatio");
            _ds.Display(this.fLimitUpRatio, "fLimitUpRatio");
            _ds.Display(this.fActualmarketvalue, "fActualmarketvalue");
            _ds.Display(this.iContinueLimitUpNum, "iContinueLimitUpNum");
            _ds.Display(this.iDirectLimitUpNum, "iDirectLimitUpNum");
            _ds.Display(this.lLimitUpVolum, "lLimitUpVolum");
            _ds.Display(this.fLimitUpValue, "fLimitUpValue");
            _ds.Display(this.lVolume, "lVolume");
            _ds.Display(this.fAmout, "fAmout");
            _ds.Display(this.fChangePrice, "fChangePrice");
            _ds.Display(this.fUpOrDownRatio, "fUpOrDownRatio");
            _ds.Display(this.fVolumeRatio, "fVolumeRatio");
            _ds.Display(this.lBigOrderVolume, "lBigOrderVolume");
            _ds.Display(this.iLastOpenLimitUpTime, "iLastOpenLimitUpTime");
            _ds.Display(this.bIsKCStock, "bIsKCStock");
            _ds.Display(this.bIsNewStock, "bIsNewStock");
            _ds.Display(this.bIsSTStock, "bIsSTStock");
            _ds.Display(this.iStockPoolType, "iStockPoolType");
            _ds.Display(this.fBigOrderVolumeRate, "fBigOrderVolumeRate");
            _ds.Display(this.l5DaysBigOrderVolume, "l5DaysBigOrderVolume");
            _ds.Display(this.sHisLimitUpStockInfo, "sHisLimitUpStockInfo");
        }

    }
}
