/*
 * Encodes and decodes the request and response for looking up an account from a token. The request
 * sends the token at tag 0 and an integer type at tag 1; the response returns the account ID, a
 * nested AccountTicket and a return code. Each WriteTo and ReadFrom pair uses matching tags, and
 * the response's tags follow write order rather than property declaration order.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class GetAccountByTokenReq : ProtocolStruct
    {
        public string sToken { get { return _sToken; } set { _sToken = value; } }
        private string _sToken = string.Empty;
        public int iType { get { return _iType; } set { _iType = value; } }
        private int _iType;

        public GetAccountByTokenReq()
        {
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.sToken, 0);
            _os.Write(this.iType, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.sToken = _is.Read(this.sToken, 0, false);
            this.iType = _is.Read(this.iType, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.sToken, "sToken");
            _ds.Display(this.iType, "iType");
        }
    }

    public sealed class GetAccountByTokenRsp : ProtocolStruct
    {
        public int iAccountId { get { return _iAccountId; } set { _iAccountId = value; } }
        private int _iAccountId;
        public int iReturnCode { get { return _iReturnCode; } set { _iReturnCode = value; } }
        private int _iReturnCode;
        public AccountTicket stAccountTicket { get { return _stAccountTicket; } set { _stAccountTicket = value; } }
        private AccountTicket _stAccountTicket;

        public GetAccountByTokenRsp()
        {
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.iAccountId, 0);
            // The ticket sits at tag 1 between the account ID and the return code, although
            // iReturnCode is declared before it; the tag numbers, not declaration order, fix the
            // layout.
            _os.Write(this.stAccountTicket, 1);
            _os.Write(this.iReturnCode, 2);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.iAccountId = _is.Read(this.iAccountId, 0, false);
            // Nested structs are read by type alone, so the previous stAccountTicket value is not
            // passed in and the field takes whatever Read<AccountTicket> returns.
            this.stAccountTicket = _is.Read<AccountTicket>(1, false);
            this.iReturnCode = _is.Read(this.iReturnCode, 2, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.iAccountId, "iAccountId");
            _ds.Display(this.stAccountTicket, "stAccountTicket");
            _ds.Display(this.iReturnCode, "iReturnCode");
        }
    }

}
