/*
 * Encodes and decodes a request for one advisor by string ID, sent with user info and an account
 * ticket, and a response holding the advisor. The response's Advisor type is an alias for
 * InvestAdvisor declared in the usings, so Read<Advisor> decodes an InvestAdvisor. Request fields
 * use tags 0 to 2 and the response field uses tag 0.
 */
using System.Text;
using LANBENOR.Core.Protocol;
using Advisor = LANBENOR.Model.InvestAdvisor;

namespace LANBENOR.Model
{
    public sealed class GetAdvisorReq : ProtocolStruct
    {
        public UserInfo stUserInfo { get { return _stUserInfo; } set { _stUserInfo = value; } }
        private UserInfo _stUserInfo;
        public AccountTicket stAccountTicket { get { return _stAccountTicket; } set { _stAccountTicket = value; } }
        private AccountTicket _stAccountTicket;
        public string sAdvisorId { get { return _sAdvisorId; } set { _sAdvisorId = value; } }
        private string _sAdvisorId = string.Empty;

        public GetAdvisorReq()
        {
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            // User info, ticket and advisor ID go out at tags 0, 1 and 2, the same order ReadFrom
            // and Display use.
            _os.Write(this.stUserInfo, 0);
            _os.Write(this.stAccountTicket, 1);
            _os.Write(this.sAdvisorId, 2);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.stUserInfo = _is.Read<UserInfo>(0, false);
            this.stAccountTicket = _is.Read<AccountTicket>(1, false);
            this.sAdvisorId = _is.Read(this.sAdvisorId, 2, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.stUserInfo, "stUserInfo");
            _ds.Display(this.stAccountTicket, "stAccountTicket");
            _ds.Display(this.sAdvisorId, "sAdvisorId");
        }
    }

    public sealed class GetAdvisorRsp : ProtocolStruct
    {
        /// <summary>
        /// Declared through the alias, so changing the alias target changes the encoded and decoded
        /// type of tag 0.
        /// </summary>
        public Advisor stAdvisor { get { return _stAdvisor; } set { _stAdvisor = value; } }
        private Advisor _stAdvisor;

        public GetAdvisorRsp()
        {
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.stAdvisor, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The advisor is decoded by type alone and replaces stAdvisor outright.
            this.stAdvisor = _is.Read<Advisor>(0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.stAdvisor, "stAdvisor");
        }
    }

}
