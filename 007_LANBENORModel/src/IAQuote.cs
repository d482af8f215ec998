/*
 * Carries an AI quote reply as security info, operation data and a list of jump links under tags
 * 0, 1 and 2. It shares these field types with IAConsultStock but numbers them from 0 without the
 * price and text fields, so the two encodings are not interchangeable.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;


namespace LANBENOR.Model
{

    /// <summary>
    /// IA行情
    /// </summary>
    public sealed class IAQuote : ProtocolStruct
    {
        /// <summary>
        /// 证券信息, 用于查证券类型，是否退市等
        /// </summary>
        private SecInfo _stSecInfo;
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
            get { return _stSecInfo; }
            set { _stSecInfo = value; }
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
            get { return _vtIAJumpUrl; }
            set { _vtIAJumpUrl = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(stSecInfo, 0);
            _os.Write(stOperInfo, 1);
            _os.Write(vtIAJumpUrl, 2);
        }

        /// <summary>
        /// Both struct fields use the tag-only generic read, and each property is reassigned from
        /// the result.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            stSecInfo = _is.Read<SecInfo>(0, false);
            stOperInfo = _is.Read<OperInfo>(1, false);
            vtIAJumpUrl = _is.Read<IAJumpUrl>(this.vtIAJumpUrl, 2, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(stSecInfo, "stSecInfo");
            _ds.Display(stOperInfo, "stOperInfo");
            _ds.Display(vtIAJumpUrl, "vtIAJumpUrl");

        }
    }

}
