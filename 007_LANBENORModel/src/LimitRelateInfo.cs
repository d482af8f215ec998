/*
 * Describes one related-stock record: its code and name, live and at-push rise, price, time and
 * date, a relate score, a similarity, four string lists and several trading ratios. WriteTo hands
 * twenty members to the encoder under tags 0 to 19, and ReadFrom assigns them back through the
 * properties under the same tags. Display prints the same twenty by name. PushTime is a second
 * name for iPushTime over one backing field, so it adds no tag of its own.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;
using System.Xml.Serialization;

namespace LANBENOR.Model
{
    public sealed class LimitRelateInfo : ProtocolStruct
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
        /// fRise:实时涨幅
        /// </summary>
        private float _fRise = 0;
        /// <summary>
        /// fRelateScore:关联分数
        /// </summary>
        private float _fRelateScore = 0;
        /// <summary>
        /// vIndustry:行业题材
        /// </summary>
        private List<string> _vIndustry;
        /// <summary>
        /// vConcept:概念题材
        /// </summary>
        private List<string> _vConcept;
        /// <summary>
        /// vArea:地域题材
        /// </summary>
        private List<string> _vArea;
        /// <summary>
        /// This is the fourth string list, carried at tag 7. Like vIndustry, vConcept and vArea it
        /// has no initializer, so it stays null until it is assigned or decoded.
        /// </summary>
        private List<string> _vWindInfo;

        /// <summary>
        /// This float is carried at tag 8, between the four lists and sMarketValue, and it starts
        /// at zero.
        /// </summary>
        private float _fSimilarity = 0;
        /// <summary>
        /// sMarketValue:行业板块
        /// </summary>
        private string _sMarketValue = string.Empty;
        /// <summary>
        /// iYearSameLimitNum:y一字板数
        /// </summary>
        private int _iYearSameLimitNum = 0;
        /// <summary>
        /// fPushRise:推送时涨幅
        /// </summary>
        private float _fPushRise = 0;
        /// <summary>
        /// fNow:推送时最新价
        /// </summary>
        private float _fNow = 0;
        /// <summary>
        /// iPushTime:推送时间
        /// </summary>
        private int _iPushTime = 0;
        /// <summary>
        /// fBigOrderVolumeRate:大单攻击性占比
        /// </summary>
        private float _fBigOrderVolumeRate = 0;
        /// <summary>
        /// fHsl:换手率
        /// </summary>
        private float _fHsl = 0;
        /// <summary>
        /// fVolumeRatio:量比
        /// </summary>
        private float _fVolumeRatio = 0;
        /// <summary>
        /// LimitReason:关联类别（0 概念，1 行业，2 地域）
        /// </summary>
        private int _LimitReason = 0;
        /// <summary>
        /// LimitUpReason:推送类别（1 涨停，2 炸板，其他 0）
        /// </summary>
        private int _LimitUpReason = 0;
        /// <summary>
        /// PushDate:推送日期 yyyyMMdd
        /// </summary>
        private int _PushDate = 0;
        /// <summary>
        /// The constructor sets nothing beyond the field initializers. After construction the
        /// strings are empty, the numbers are zero and all four lists are null, so code that calls
        /// Add on a list must assign one first.
        /// </summary>
        public LimitRelateInfo()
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
        public float fRise
        {
            get { return _fRise; }
            set { _fRise = value; }
        }
        public float fRelateScore
        {
            get { return _fRelateScore; }
            set { _fRelateScore = value; }
        }
        public List<string> vIndustry
        {
            get { return _vIndustry; }
            set { _vIndustry = value; }
        }
        public List<string> vConcept
        {
            get { return _vConcept; }
            set { _vConcept = value; }
        }
        public List<string> vArea
        {
            get { return _vArea; }
            set { _vArea = value; }
        }
        public List<string> vWindInfo
        {
            get { return _vWindInfo; }
            set { _vWindInfo = value; }
        }
        public float fSimilarity
        {
            get { return _fSimilarity; }
            set { _fSimilarity = value; }
        }
        public string sMarketValue
        {
            get { return _sMarketValue; }
            set { _sMarketValue = value; }
        }
        public int iYearSameLimitNum
        {
            get { return _iYearSameLimitNum; }
            set { _iYearSameLimitNum = value; }
        }
        public float fPushRise
        {
            get { return _fPushRise; }
            set { _fPushRise = value; }
        }
        public float fNow
        {
            get { return _fNow; }
            set { _fNow = value; }
        }
        public int iPushTime
        {
            get { return _iPushTime; }
            set { _iPushTime = value; }
        }
        public float fBigOrderVolumeRate
        {
            get { return _fBigOrderVolumeRate; }
            set { _fBigOrderVolumeRate = value; }
        }
        public float fHsl
        {
            get { return _fHsl; }
            set { _fHsl = value; }
        }
        public float fVolumeRatio
        {
            get { return _fVolumeRatio; }
            set { _fVolumeRatio = value; }
        }
        /// <summary>
        /// LimitReason and LimitUpReason are plain ints with no range check. A value outside the
        /// codes listed on their fields is stored and encoded unchanged.
        /// </summary>
        public int LimitReason
        {
            get { return _LimitReason; }
            set { _LimitReason = value; }
        }
        public int LimitUpReason
        {
            get { return _LimitUpReason; }
            set { _LimitUpReason = value; }
        }
        /// <summary>
        /// PushDate is a single int, not a DateTime. Nothing here parses or checks it, so any int
        /// goes to the encoder at tag 19 as is.
        /// </summary>
        public int PushDate
        {
            get { return _PushDate; }
            set { _PushDate = value; }
        }
        /// <summary>推送时间：即 iPushTime</summary>
        public int PushTime
        {
            // PushTime reads and writes the same backing field as iPushTime, so both names always
            // show the same value. Only tag 13 carries it to the encoder, and Display prints it
            // once, under iPushTime.
            get { return _iPushTime; }
            set { _iPushTime = value; }
        }


        /// <summary>
        /// Tags 0 to 19 follow field declaration order; ReadFrom mirrors this exactly, and a tag
        /// must never be renumbered once peers depend on it.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.sDtSecCode, 0);
            _os.Write(this.sSecName, 1);
            _os.Write(this.fRise, 2);
            _os.Write(this.fRelateScore, 3);
            // The lists at tags 4 to 7 are passed as they stand, null included when never
            // assigned. What the encoder emits for them in an unfilled record depends on how
            // ProtocolEncodeStream treats null.
            _os.Write(this.vIndustry, 4);
            _os.Write(this.vConcept, 5);
            _os.Write(this.vArea, 6);
            _os.Write(this.vWindInfo, 7);
            _os.Write(this.fSimilarity, 8);
            _os.Write(this.sMarketValue, 9);
            _os.Write(this.iYearSameLimitNum, 10);
            _os.Write(this.fPushRise, 11);
            _os.Write(this.fNow, 12);
            _os.Write(this.iPushTime, 13);
            _os.Write(this.fBigOrderVolumeRate, 14);
            _os.Write(this.fHsl, 15);
            _os.Write(this.fVolumeRatio, 16);
            _os.Write(this.LimitReason, 17);
            _os.Write(this.LimitUpReason, 18);
            // Tag 19 is the highest in use. A new member needs the next free tag here, the
            // matching tag in ReadFrom and a line in Display.
            _os.Write(this.PushDate, 19);
        }
        /// <summary>
        /// Decodes by tag in the same order WriteTo uses and assigns each result through its
        /// property. Decoded lists replace the current references rather than being merged into
        /// them, so a list obtained before ReadFrom is no longer the record's list.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.sDtSecCode = _is.Read(this.sDtSecCode, 0, false);
            this.sSecName = _is.Read(this.sSecName, 1, false);
            this.fRise = _is.Read(this.fRise, 2, false);
            this.fRelateScore = _is.Read(this.fRelateScore, 3, false);
            this.vIndustry = _is.Read(this.vIndustry, 4, false);
            this.vConcept = _is.Read(this.vConcept, 5, false);
            this.vArea = _is.Read(this.vArea, 6, false);
            this.vWindInfo = _is.Read(this.vWindInfo, 7, false);
            this.fSimilarity = _is.Read(this.fSimilarity, 8, false);
            this.sMarketValue = _is.Read(this.sMarketValue, 9, false);
            this.iYearSameLimitNum = _is.Read(this.iYearSameLimitNum, 10, false);
            this.fPushRise = _is.Read(this.fPushRise, 11, false);
            this.fNow = _is.Read(this.fNow, 12, false);
            // Assigning tag 13 to iPushTime also changes PushTime, because both properties use
            // _iPushTime.
            this.iPushTime = _is.Read(this.iPushTime, 13, false);
            this.fBigOrderVolumeRate = _is.Read(this.fBigOrderVolumeRate, 14, false);
            this.fHsl = _is.Read(this.fHsl, 15, false);
            this.fVolumeRatio = _is.Read(this.fVolumeRatio, 16, false);
            this.LimitReason = _is.Read(this.LimitReason, 17, false);
            this.LimitUpReason = _is.Read(this.LimitUpReason, 18, false);
            this.PushDate = _is.Read(this.PushDate, 19, false);
        }
        /// <summary>
        /// Prints the twenty encoded members in tag order. PushTime has no line of its own; its
        /// value shows under iPushTime.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.sDtSecCode, "sDtSecCode");
            _ds.Display(this.sSecName, "sSecName");
            _ds.Display(this.fRise, "fRise");
            _ds.Display(this.fRelateScore, "fRelateScore");
            _ds.Display(this.vIndustry, "vIndustry");
            _ds.Display(this.vConcept, "vConcept");
            _ds.Display(this.vArea, "vArea");
            _ds.Display(this.vWindInfo, "vWindInfo");
            _ds.Display(this.fSimilarity, "fSimilarity");
            _ds.Display(this.sMarketValue, "sMarketValue");
            _ds.Display(this.iYearSameLimitNum, "iYearSameLimitNum");
            _ds.Display(this.fPushRise, "fPushRise");
            _ds.Display(this.fNow, "fNow");
            _ds.Display(this.iPushTime, "iPushTime");
            _ds.Display(this.fBigOrderVolumeRate, "fBigOrderVolumeRate");
            _ds.Display(this.fHsl, "fHsl");
            _ds.Display(this.fVolumeRatio, "fVolumeRatio");
            _ds.Display(this.LimitReason, "LimitReason");
            _ds.Display(this.LimitUpReason, "LimitUpReason");
            _ds.Display(this.PushDate, "PushDate");
        }

    }
}
