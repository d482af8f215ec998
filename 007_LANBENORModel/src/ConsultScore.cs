/*
 * Holds a set of scores for one security code. Six nested ScoreDesc ratings cover rise, market
 * activity, main capital flow, trend strength, valuation and the overall score. A numeric score
 * value, a text rating for the overall score and a further rise rating follow. WriteTo and
 * ReadFrom use tags 0 through 9 in declaration order, and Display prints every field by name.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{        
    public sealed class ConsultScore : ProtocolStruct
    {        
        /// <summary>
        /// The security code this score set belongs to. It is encoded first, on tag 0, and starts
        /// as an empty string.
        /// </summary>
        private string _sDtSecCode = string.Empty;

        /// <summary>
        /// 上涨评分
        /// </summary>
        private ScoreDesc _stRiseScoreDesc;

        /// <summary>
        /// 市场活跃评分
        /// </summary>
        private ScoreDesc _stMktHotScoreDesc;

        /// <summary>
        /// 主力资金评分
        /// </summary>
        private ScoreDesc _stMainScoreDesc;

        /// <summary>
        /// 趋势强度评分
        /// </summary>
        private ScoreDesc _stTrendScoreDesc;

        /// <summary>
        /// 估值评分
        /// </summary>
        private ScoreDesc _stValueScoreDesc;

        /// <summary>
        /// 综合评分
        /// </summary>
        private ScoreDesc _stConsultScoreDesc;

        /// <summary>
        /// 分数值
        /// </summary>
        private float _fVal;

        /// <summary>
        /// 综合分数对应等级
        /// </summary>
        private string _sScoreDesc = string.Empty;

        /// <summary>
        /// 上涨评分
        /// </summary>
        private ScoreDesc _stRiseNewScoreDesc;
        
        /// <summary>
        /// The constructor sets nothing, so all seven ScoreDesc fields are null and the float is 0
        /// until assigned or decoded.
        /// </summary>
        public ConsultScore()
        {
        }

        public string sDtSecCode
        {
            get
            {
                return _sDtSecCode;
            }
            set
            {
                _sDtSecCode = value;
            }
        } 

        public ScoreDesc stRiseScoreDesc
        {
            get
            {
                return _stRiseScoreDesc;
            }
            set
            {
                _stRiseScoreDesc = value;
            }
        } 

        public ScoreDesc stMktHotScoreDesc
        {
            get
            {
                return _stMktHotScoreDesc;
            }
            set
            {
                _stMktHotScoreDesc = value;
            }
        } 

        public ScoreDesc stMainScoreDesc
        {
            get
            {
                return _stMainScoreDesc;
            }
            set
            {
                _stMainScoreDesc = value;
            }
        } 

        public ScoreDesc stTrendScoreDesc
        {
            get
            {
                return _stTrendScoreDesc;
            }
            set
            {
                _stTrendScoreDesc = value;
            }
        } 

        public ScoreDesc stValueScoreDesc
        {
            get
            {
                return _stValueScoreDesc;
            }
            set
            {
                _stValueScoreDesc = value;
            }
        } 

        public ScoreDesc stConsultScoreDesc
        {
            get
            {
                return _stConsultScoreDesc;
            }
            set
            {
                _stConsultScoreDesc = value;
            }
        } 

        /// <summary>
        /// The numeric score is a float on tag 7 and the text rating a string on tag 8. Nothing in
        /// this class derives one from the other or from the nested ScoreDesc values.
        /// </summary>
        public float fVal
        {
            get
            {
                return _fVal;
            }
            set
            {
                _fVal = value;
            }
        } 

        public string sScoreDesc
        {
            get
            {
                return _sScoreDesc;
            }
            set
            {
                _sScoreDesc = value;
            }
        } 

        /// <summary>
        /// Shares its field comment with stRiseScoreDesc but is a separate ScoreDesc on tag 9, the
        /// last tag, so each of the two must be set on its own.
        /// </summary>
        public ScoreDesc stRiseNewScoreDesc
        {
            get
            {
                return _stRiseNewScoreDesc;
            }
            set
            {
                _stRiseNewScoreDesc = value;
            }
        } 

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            // Tags run from 0 to 9 without gaps. A new field takes tag 10 in WriteTo, ReadFrom and
            // Display together, and existing tags keep their numbers so earlier encodings still
            // match.
            _os.Write(this._sDtSecCode, 0);
            _os.Write(this._stRiseScoreDesc, 1);
            _os.Write(this._stMktHotScoreDesc, 2);
            _os.Write(this._stMainScoreDesc, 3);
            _os.Write(this._stTrendScoreDesc, 4);
            _os.Write(this._stValueScoreDesc, 5);
            _os.Write(this._stConsultScoreDesc, 6);
            _os.Write(this._fVal, 7);
            _os.Write(this._sScoreDesc, 8);
            _os.Write(this._stRiseNewScoreDesc, 9);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this._sDtSecCode = _is.Read(_sDtSecCode, 0, false);
            // Every ScoreDesc is read with the generic Read<ScoreDesc> call, which takes only the
            // tag. The string and float reads pass the current value as well. The seven nested
            // reads sit on tags 1 to 6 and 9.
            this._stRiseScoreDesc = _is.Read<ScoreDesc>(1, false);
            this._stMktHotScoreDesc = _is.Read<ScoreDesc>(2, false);
            this._stMainScoreDesc = _is.Read<ScoreDesc>(3, false);
            this._stTrendScoreDesc = _is.Read<ScoreDesc>(4, false);
            this._stValueScoreDesc = _is.Read<ScoreDesc>(5, false);
            this._stConsultScoreDesc = _is.Read<ScoreDesc>(6, false);
            this._fVal = _is.Read(_fVal, 7, false);
            this._sScoreDesc = _is.Read(_sScoreDesc, 8, false);
            this._stRiseNewScoreDesc = _is.Read<ScoreDesc>(9, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            // Fields are displayed in tag order from 0 to 9, so printed output follows the encoded
            // layout.
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this._sDtSecCode,"sDtSecCode");
            _ds.Display(this._stRiseScoreDesc,"stRiseScoreDesc");
            _ds.Display(this._stMktHotScoreDesc,"stMktHotScoreDesc");
            _ds.Display(this._stMainScoreDesc,"stMainScoreDesc");
            _ds.Display(this._stTrendScoreDesc,"stTrendScoreDesc");
            _ds.Display(this._stValueScoreDesc,"stValueScoreDesc");
            _ds.Display(this._stConsultScoreDesc,"stConsultScoreDesc");
            _ds.Display(this._fVal,"fVal");
            _ds.Display(this._sScoreDesc,"sScoreDesc");
            _ds.Display(this._stRiseNewScoreDesc,"stRiseNewScoreDesc");
        }
    }
}
