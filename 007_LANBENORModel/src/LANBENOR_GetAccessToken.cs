/*
 * Encodes, decodes and prints the two messages of an access-token exchange: the request carries an
 * app ID string and the response an access token string. Each type keeps its one field at tag 0 in
 * WriteTo, ReadFrom and Display, so those three methods must change together.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class GetAccessTokenReq : ProtocolStruct
    {
        public string sAppID { get { return _sAppID; } set { _sAppID = value; } }
        private string _sAppID = string.Empty;

        public GetAccessTokenReq()
        {
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            // Fields are written through a new ProtocolEncodeStream built from the caller's stream
            // rather than through es itself.
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.sAppID, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.sAppID = _is.Read(this.sAppID, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.sAppID, "sAppID");
        }
    }

    public sealed class GetAccessTokenRsp : ProtocolStruct
    {
        public string sAccessToken { get { return _sAccessToken; } set { _sAccessToken = value; } }
        private string _sAccessToken = string.Empty;

        public GetAccessTokenRsp()
        {
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.sAccessToken, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Tag 0 is reused here because tags only need to be unique within one message type.
            this.sAccessToken = _is.Read(this.sAccessToken, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.sAccessToken, "sAccessToken");
        }
    }

}
