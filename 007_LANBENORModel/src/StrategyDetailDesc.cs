/*
 * Holds one row of a real-time strategy detail: a security's name and code, price and change,
 * capital-flow amounts, selection reasons, advice, star rating, trade statistics and two nested
 * stCustomSigCaopan records. Every value sits in a private field behind a plain get/set property
 * with no validation. WriteTo and ReadFrom move the same twenty properties to and from the
 * protocol stream under fixed numeric tags, and Display prints them in that same order.
 * StrategyDetailRsp carries a list of these rows in its vDataDesc property.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
    /// <summary>
    /// 实时策略详情行描述
    /// </summary>
    public sealed class StrategyDetailDesc : ProtocolStruct
    {

        /// <summary>
        /// String fields start as string.Empty, so an unassigned row holds an empty name instead of
        /// null and WriteTo is handed an empty string for it.
        /// </summary>
        private string _sName = string.Empty;
        /// <summary>
        /// 标的名称
        /// </summary>
        public string sName
        {
            get {
                return _sName;
            }
            set {
                _sName = value;
            }
        }

        private string _sCode = string.Empty;
        /// <summary>
        /// 标的代码
        /// </summary>
        public string sCode
        {
            get {
                return _sCode;
            }
            set {
                _sCode = value;
            }
        }

        private float _fNow;
        /// <summary>
        /// 现价
        /// </summary>
        public float fNow
        {
            get {
                return _fNow;
            }
            set {
                _fNow = value;
            }
        }

        private float _fChg;
        /// <summary>
        /// 涨跌幅
        /// </summary>
        public float fChg
        {
            get {
                return _fChg;
            }
            set {
                _fChg = value;
            }
        }

        private float _fPrinceIn;
        /// <summary>
        /// 北向资金额度(元)
        /// </summary>
        public float fPrinceIn
        {
            get {
                return _fPrinceIn;
            }
            set {
                _fPrinceIn = value;
            }
        }

        /// <summary>
        /// _lBigVol and _lMainCapital are float, and float values are what go out under tags 5 and
        /// 6. Float keeps only about seven significant digits, so large yuan amounts are rounded.
        /// For example, 123456789 is stored as 123456792, because floats near that size are spaced
        /// 8 apart.
        /// </summary>
        private float _lBigVol;
        /// <summary>
        /// 大宗交易成交额(元)
        /// </summary>
        public float lBigVol
        {
            get {
                return _lBigVol;
            }
            set {
                _lBigVol = value;
            }
        }

        private float _lMainCapital;
        /// <summary>
        /// 	主力资金(元), 为大于0 表示流入, 小于0 表示流出
        /// </summary>
        public float lMainCapital
        {
            get {
                return _lMainCapital;
            }
            set {
                _lMainCapital = value;
            }
        }

        private float _fSumShouyi;
        /// <summary>
        /// 	累计收益%
        /// </summary>
        public float fSumShouyi
        {
            get {
                return _fSumShouyi;
            }
            set {
                _fSumShouyi = value;
            }
        }

        private long _lContinueDays;
        /// <summary>
        /// 持续天数
        /// </summary>
        public long lContinueDays
        {
            get {
                return _lContinueDays;
            }
            set {
                _lContinueDays = value;
            }
        }
        /// <summary>
        /// _vSelectReason has no initializer, so it is null on a new instance until it is assigned
        /// or read from tag 9. Code that enumerates vSelectReason has to allow for null.
        /// </summary>
        private List<string> _vSelectReason;
        /// <summary>
        /// 入选理由
        /// </summary>
        public List<string> vSelectReason
        {
            get {
                return _vSelectReason;
            }
            set {
                _vSelectReason = value;
            }
        }

        private string _sAdvise = string.Empty;
        /// <summary>
        /// 研究员建议
        /// </summary>
        public string sAdvise
        {
            get {
                return _sAdvise;
            }
            set {
                _sAdvise = value;
            }
        }

        /// <summary>
        /// The setter stores any int it is given; nothing here clamps the value to the 1–5 range
        /// named above.
        /// </summary>
        private int _iStarPoint;
        /// <summary>
        /// 星级(1-5星)
        /// </summary>
        public int iStarPoint
        {
            get {
                return _iStarPoint;
            }
            set {
                _iStarPoint = value;
            }
        }

        private string _sAddReduceOp = string.Empty;
        /// <summary>
        /// 加减仓
        /// </summary>
        public string sAddReduceOp
        {
            get {
                return _sAddReduceOp;
            }
            set {
                _sAddReduceOp = value;
            }
        }

        private int _iTradeTimes;
        /// <summary>
        /// 天均交易次数
        /// </summary>
        public int iTradeTimes
        {
            get {
                return _iTradeTimes;
            }
            set {
                _iTradeTimes = value;
            }
        }

        private float _fYearProfitRatio;
        /// <summary>
        /// 年化收益率%
        /// </summary>
        public float fYearProfitRatio
        {
            get {
                return _fYearProfitRatio;
            }
            set {
                _fYearProfitRatio = value;
            }
        }

        private float _fYearSuccRatio;
        /// <summary>
        /// 交易胜率%
        /// </summary>
        public float fYearSuccRatio
        {
            get {
                return _fYearSuccRatio;
            }
            set {
                _fYearSuccRatio = value;
            }
        }

        private float _fAvgProfitRatio;
        /// <summary>
        /// 	每笔交易平均收益%
        /// </summary>
        public float fAvgProfitRatio
        {
            get {
                return _fAvgProfitRatio;
            }
            set {
                _fAvgProfitRatio = value;
            }
        }

        private float _fMaxRetrace;
        /// <summary>
        /// 最大回撤%
        /// </summary>
        public float fMaxRetrace
        {
            get {
                return _fMaxRetrace;
            }
            set {
                _fMaxRetrace = value;
            }
        }

        /// <summary>
        /// _stShortOp and _stMidLongOp start null and are filled only by assignment or by ReadFrom
        /// through the generic Read&lt;stCustomSigCaopan&gt; overload.
        /// </summary>
        private stCustomSigCaopan _stShortOp;
        /// <summary>
        /// 短线成交
        /// </summary>
        public stCustomSigCaopan stShortOp
        {
            get {
                return _stShortOp;
            }
            set {
                _stShortOp = value;
            }
        }

        private stCustomSigCaopan _stMidLongOp;
        /// <summary>
        /// 中长线成交
        /// </summary>
        public stCustomSigCaopan stMidLongOp
        {
            get {
                return _stMidLongOp;
            }
            set {
                _stMidLongOp = value;
            }
        }

        /// <summary>
        /// Writes each property through a ProtocolEncodeStream built around es. Tags run 0–12 and
        /// then jump to 20–26, leaving 13–19 unused in this type. Each tag here must equal the tag
        /// ReadFrom uses for the same property, or a written row will not read back into the same
        /// fields.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _es = new ProtocolEncodeStream(es);
            _es.Write(sName, 0);
            _es.Write(sCode, 1);
            _es.Write(fNow, 2);
            _es.Write(fChg, 3);
            _es.Write(fPrinceIn, 4);
            _es.Write(lBigVol, 5);
            _es.Write(lMainCapital, 6);
            _es.Write(fSumShouyi, 7);
            _es.Write(lContinueDays, 8);
            _es.Write(vSelectReason, 9);
            _es.Write(sAdvise, 10);
            _es.Write(iStarPoint, 11);
            _es.Write(sAddReduceOp, 12);
            _es.Write(iTradeTimes, 20);
            _es.Write(fYearProfitRatio, 21);
            _es.Write(fYearSuccRatio, 22);
            _es.Write(fAvgProfitRatio, 23);
            _es.Write(fMaxRetrace, 24);
            _es.Write(stShortOp, 25);
            _es.Write(stMidLongOp, 26);
        }

        /// <summary>
        /// Reads the same tags back into the properties. Scalar, string and list reads pass the
        /// property's current value in along with the tag, while the two nested structs use the
        /// generic overload with only the tag. Every call passes false as its last argument.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            sName = _is.Read(sName, 0, false);
            sCode = _is.Read(sCode, 1, false);
            fNow = _is.Read(fNow, 2, false);
            fChg = _is.Read(fChg, 3, false);
            fPrinceIn = _is.Read(fPrinceIn, 4, false);
            lBigVol = _is.Read(lBigVol, 5, false);
            lMainCapital = _is.Read(lMainCapital, 6, false);
            fSumShouyi = _is.Read(fSumShouyi, 7, false);
            lContinueDays = _is.Read(lContinueDays, 8, false);
            vSelectReason = _is.Read(vSelectReason, 9, false);
            sAdvise = _is.Read(sAdvise, 10, false);
            iStarPoint = _is.Read(iStarPoint, 11, false);
            sAddReduceOp = _is.Read(sAddReduceOp, 12, false);
            iTradeTimes = _is.Read(iTradeTimes, 20, false);
            fYearProfitRatio = _is.Read(fYearProfitRatio, 21, false);
            fYearSuccRatio = _is.Read(fYearSuccRatio, 22, false);
            fAvgProfitRatio = _is.Read(fAvgProfitRatio, 23, false);
            fMaxRetrace = _is.Read(fMaxRetrace, 24, false);
            stShortOp = _is.Read<stCustomSigCaopan>(25, false);
            stMidLongOp = _is.Read<stCustomSigCaopan>(26, false);
        }

        /// <summary>
        /// Appends each property to _os through a ProtocolDisplayer created at indent _level, in
        /// the same order as WriteTo. The list and the two nested structs are handed to the same
        /// displayer.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(sName, l.ej(1628063546));
            _ds.Display(sCode, l.ej(1628063243));
            _ds.Display(fNow, l.ej(1628073376));
            _ds.Display(fChg, l.ej(1628074234));
            _ds.Display(fPrinceIn, l.ej(1628160060));
            _ds.Display(lBigVol, l.ej(1628160044));
            _ds.Display(lMainCapital, l.ej(1628160030));
            _ds.Display(fSumShouyi, l.ej(1628160011));
            _ds.Display(lContinueDays, l.ej(1628160250));
            _ds.Display(vSelectReason, l.ej(1628160230));
            _ds.Display(sAdvise, l.ej(1628160210));
            _ds.Display(iStarPoint, l.ej(1628072732));
            _ds.Display(sAddReduceOp, l.ej(1628160196));
            _ds.Display(iTradeTimes, l.ej(1628066314));
            _ds.Display(fYearProfitRatio, l.ej(1628072921));
            _ds.Display(fYearSuccRatio, l.ej(1628072560));
            _ds.Display(fAvgProfitRatio, l.ej(1628072856));
            _ds.Display(fMaxRetrace, l.ej(1628072834));
            _ds.Display(stShortOp, l.ej(1628160177));
            _ds.Display(stMidLongOp, l.ej(1628160161));
        }

    }

}
