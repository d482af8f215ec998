/*
 * Request struct holding one ClientReqParam as tag 0, written, read and displayed as a nested
 * struct.
 */
using System.Text;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model {
    public sealed class AppPushMsgReq : ProtocolStruct
    {
        public AppPushMsgReq()
        {
        }
        /// <summary>
        /// Null by default; this class never creates one itself.
        /// </summary>
        private ClientReqParam __stClientReqParam = default(ClientReqParam);
        /// <summary>
        /// Property for stClientReqParam.
        /// </summary>
        public ClientReqParam stClientReqParam
        {
            get { return __stClientReqParam; }
            set { __stClientReqParam = value; }
        }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(stClientReqParam, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Unlike the list and scalar reads, this uses the generic Read<ClientReqParam> with no
            // current value passed in, and its result replaces the property outright.
            stClientReqParam = _is.Read<ClientReqParam>(0, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(stClientReqParam, "stClientReqParam");
        }
    }
}
