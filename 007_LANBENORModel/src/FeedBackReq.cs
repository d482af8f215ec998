/*
 * Carries a feedback submission: an integer account ID and four strings, sGuid, sUA, sMsg and
 * sContact, under tags 0 to 4 in declaration order. WriteTo, ReadFrom and Display all walk the
 * five fields in that same order.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    /// 意见反馈请求
    /// </summary>
    public sealed class FeedBackReq : ProtocolStruct
    {
        /// <summary>
        /// The account ID is an int here, while FaceImageSaveReq holds a long and FactorInitReq a
        /// string, so moving a value between them needs a conversion.
        /// </summary>
        private int _iAccountId = default(int);
        private string _sGuid = string.Empty;
        private string _sUA = string.Empty;
        private string _sMsg = string.Empty;
        private string _sContact = string.Empty;

        public FeedBackReq()
        {
        }

        public int iAccountId
        {
            get { return _iAccountId; }
            set { _iAccountId = value; }
        }

        public string sGuid
        {
            get { return _sGuid; }
            set { _sGuid = value; }
        }

        public string sUA
        {
            get { return _sUA; }
            set { _sUA = value; }
        }

        public string sMsg
        {
            get { return _sMsg; }
            set { _sMsg = value; }
        }

        public string sContact
        {
            get { return _sContact; }
            set { _sContact = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream jceos = new ProtocolEncodeStream(es);
            // Tags 0 to 4 here must match ReadFrom one for one.
            jceos.Write(_iAccountId, 0);
            jceos.Write(_sGuid, 1);
            jceos.Write(_sUA, 2);
            jceos.Write(_sMsg, 3);
            jceos.Write(_sContact, 4);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Each Read receives the field's starting value and the tag, and its result replaces
            // the field.
            _iAccountId = _is.Read(_iAccountId, 0, false);
            _sGuid = _is.Read(_sGuid, 1, false);
            _sUA = _is.Read(_sUA, 2, false);
            _sMsg = _is.Read(_sMsg, 3, false);
            _sContact = _is.Read(_sContact, 4, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer wos = new ProtocolDisplayer(_os, _level);
            wos.Display(_iAccountId, "iAccountId");
            wos.Display(_sGuid, "sGuid");
            wos.Display(_sUA, "sUA");
            wos.Display(_sMsg, "sMsg");
            wos.Display(_sContact, "sContact");
        }
    }
}
