/*
 * Carries an AI stock-consultation result as a tagged protocol struct. It holds the security info,
 * the latest and previous close prices, the pressure, support and average levels, three text
 * ratings or suggestions, an update-time string, a detail link, operation data and a list of jump
 * links. WriteTo encodes each property under tags 0 to 12 in declaration order. ReadFrom reads the
 * same tags back into the properties, and Display prints them under their names, so all three
 * methods must be changed together whenever a field is added, removed or renumbered.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;


namespace LANBENOR.Model
{

    /// <summary>
    /// AI余量
    /// </summary>
    public sealed class IAConsultStock : ProtocolStruct
    {
        /// <summary>
        /// 证券信息, 用于查证券类型，是否退市等
        /// </summary>
        private SecInfo _stSecInfo;
        /// <summary>
        /// 最新价
        /// </summary>
        private float _fNowPrice;
        /// <summary>
        /// 昨收
        /// </summary>
        private float _fLastPrice;
        /// <summary>
        /// 压力位置
        /// </summary>
        private float _fPressPrice;
        /// <summary>
        /// 支撑位置
        /// </summary>
        private float _fSupportPrice;
        /// <summary>
        /// 均价
        /// </summary>
        private float _fAvgCost;
        /// <summary>
        /// 综合评级
        /// </summary>
        private string _sOverallRate = string.Empty;
        /// <summary>
        /// 短期建议
        /// </summary>
        private string _sShortSuggest = string.Empty;
        /// <summary>
        /// 中长期建议
        /// </summary>
        private string _sMidLongSuggest = string.Empty;
        /// <summary>
        /// 更新时间 Demo “2020.03.03 11：57”
        /// </summary>
        private string _sUpdateTime = string.Empty;
        /// <summary>
        /// AI诊股详情url
        /// </summary>
        private string _sConsultDetailUrl = string.Empty;
        /// <summary>
        /// 运营数据，用于支撑业务需求，当前是右上角查看详情的跳转链接
        /// </summary>
        private OperInfo _stOperInfo;
        /// <summary>
        /// 应用跳转信息列表，仅在手机端生效
        /// </summary>
        private List<IAJumpUrl> _vtIAJumpUrl;

        /// <summary>
        /// 证券信息, 用于查证券类型，是否退市等
        /// </summary>
        public SecInfo stSecInfo
        {
            // The property gets and sets the stored reference directly; no copy is made in either
            // direction.
            get { return _stSecInfo; }
            set { _stSecInfo = value; }
        }

        /// <summary>
        /// 最新价
        /// </summary>
        public float fNowPrice
        {
            // Float prices start at 0 on a new instance and keep that value until set or read.
            get { return _fNowPrice; }
            set { _fNowPrice = value; }
        }

        /// <summary>
        /// 昨收
        /// </summary>
        public float fLastPrice
        {
            get { return _fLastPrice; }
            set { _fLastPrice = value; }
        }

        /// <summary>
        /// 压力位置
        /// </summary>
        public float fPressPrice
        {
            get { return _fPressPrice; }
            set { _fPressPrice = value; }
        }

        /// <summary>
        /// 支撑位置
        /// </summary>
        public float fSupportPrice
        {
            get { return _fSupportPrice; }
            set { _fSupportPrice = value; }
        }

        /// <summary>
        /// 均价
        /// </summary>
        public float fAvgCost
        {
            get { return _fAvgCost; }
            set { _fAvgCost = value; }
        }

        /// <summary>
        /// 综合评级
        /// </summary>
        public string sOverallRate
        {
            get { return _sOverallRate; }
            // The setter stores whatever it is given, including null, replacing the string.Empty
            // the field starts with.
            set { _sOverallRate = value; }
        }

        /// <summary>
        /// 短期建议
        /// </summary>
        public string sShortSuggest
        {
            get { return _sShortSuggest; }
            set { _sShortSuggest = value; }
        }

        /// <summary>
        /// 中长期建议
        /// </summary>
        public string sMidLongSuggest
        {
            get { return _sMidLongSuggest; }
            set { _sMidLongSuggest = value; }
        }

        /// <summary>
        /// 更新时间 Demo “2020.03.03 11：57”
        /// </summary>
        public string sUpdateTime
        {
            get { return _sUpdateTime; }
            set { _sUpdateTime = value; }
        }

        /// <summary>
        /// AI诊股详情url
        /// </summary>
        public string sConsultDetailUrl
        {
            get { return _sConsultDetailUrl; }
            set { _sConsultDetailUrl = value; }
        }

        /// <summary>
        /// 运营数据，用于支撑业务需求，当前是右上角查看详情的跳转链接
        /// </summary>
        public OperInfo stOperInfo
        {
            get { return _stOperInfo; }
            set { _stOperInfo = value; }
        }

        /// <summary>
        /// 应用跳转信息列表，仅在手机端生效
        /// </summary>
        public List<IAJumpUrl> vtIAJumpUrl
        {
            // The list itself is returned, so a caller that adds or removes items changes this
            // struct's contents directly; it is null on a new instance.
            get { return _vtIAJumpUrl; }
            set { _vtIAJumpUrl = value; }
        }

        /// <summary>
        /// Wraps es in a new encode stream and writes every property with its own tag number. The
        /// tags here must stay matched to the ones ReadFrom assigns, because data written under one
        /// tag is read back into whichever property ReadFrom pairs with that tag.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            // Struct-valued fields such as stSecInfo and stOperInfo are written with the same
            // Write call as the scalars, each under one tag.
            _os.Write(stSecInfo, 0);
            _os.Write(fNowPrice, 1);
            _os.Write(fLastPrice, 2);
            _os.Write(fPressPrice, 3);
            _os.Write(fSupportPrice, 4);
            _os.Write(fAvgCost, 5);
            _os.Write(sOverallRate, 6);
            _os.Write(sShortSuggest, 7);
            _os.Write(sMidLongSuggest, 8);
            _os.Write(sUpdateTime, 9);
            _os.Write(sConsultDetailUrl, 10);
            _os.Write(stOperInfo, 11);
            // The whole jump list goes out under the single tag 12.
            _os.Write(vtIAJumpUrl, 12);
        }

        /// <summary>
        /// Reads each tag back into its property in the order WriteTo used. Scalars, strings and
        /// the list pass their current value as the first argument, while the two struct fields use
        /// the generic overload that takes only the tag.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The property is reassigned from the call's result rather than filled in place.
            stSecInfo = _is.Read<SecInfo>(0, false);
            // Passing this.fNowPrice hands the decoder the field's current value, which is 0 on a
            // fresh instance, beside tag 1.
            fNowPrice = _is.Read(this.fNowPrice, 1, false);
            fLastPrice = _is.Read(this.fLastPrice, 2, false);
            fPressPrice = _is.Read(this.fPressPrice, 3, false);
            fSupportPrice = _is.Read(this.fSupportPrice, 4, false);
            fAvgCost = _is.Read(this.fAvgCost, 5, false);
            sOverallRate = _is.Read(this.sOverallRate, 6, false);
            sShortSuggest = _is.Read(this.sShortSuggest, 7, false);
            sMidLongSuggest = _is.Read(this.sMidLongSuggest, 8, false);
            sUpdateTime = _is.Read(this.sUpdateTime, 9, false);
            sConsultDetailUrl = _is.Read(this.sConsultDetailUrl, 10, false);
            stOperInfo = _is.Read<OperInfo>(11, false);
            // The list overload takes the existing list and tag 12, and the property is reassigned
            // from the result.
            vtIAJumpUrl = _is.Read<IAJumpUrl>(this.vtIAJumpUrl, 12, false);
        }

        /// <summary>
        /// Builds a ProtocolDisplayer over the caller's StringBuilder and level, then appends each
        /// property with its name in tag order. The names are literal strings, so renaming a
        /// property does not update them.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(stSecInfo, "stSecInfo");
            _ds.Display(fNowPrice, "fNowPrice");
            _ds.Display(fLastPrice, "fLastPrice");
            _ds.Display(fPressPrice, "fPressPrice");
            _ds.Display(fSupportPrice, "fSupportPrice");
            _ds.Display(fAvgCost, "fAvgCost");
            _ds.Display(sOverallRate, "sOverallRate");
            _ds.Display(sShortSuggest, "sShortSuggest");
            _ds.Display(sMidLongSuggest, "sMidLongSuggest");
            _ds.Display(sUpdateTime, "sUpdateTime");
            _ds.Display(sConsultDetailUrl, "sConsultDetailUrl");
            _ds.Display(stOperInfo, "stOperInfo");
            _ds.Display(vtIAJumpUrl, "vtIAJumpUrl");

        }
    }

}
