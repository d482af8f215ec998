/*
 * Carries an account ticket, account info and a list of third-party logins through the tagged
 * protocol streams, with tags 0, 1 and 2 shared by WriteTo, ReadFrom and Display. Changing a tag
 * in one method without the other breaks the round trip.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class MergeAccountIdRsp : ProtocolStruct 
    {
        private AccountTicket stAccountTicketpri;
        private AccountInfo stAccountInfopri;
        private List<ThirdLoginInfo> vtThirdLoginInfopri;
        
        public override void WriteTo(ProtocolEncodeStream es) 
        {
            ProtocolEncodeStream ps = new ProtocolEncodeStream(es);
            ps.Write(this.stAccountTicket, 0);
            ps.Write(this.stAccountInfo, 1);
            // The list goes through the generic list overload, with the element type named
            // explicitly.
            ps.Write<ThirdLoginInfo>(this.vtThirdLoginInfo, 2);
        }

        public override void ReadFrom(ProtocolDecodeStream _is) 
        {
            this.stAccountTicket = _is.Read<AccountTicket>(0, false);
            this.stAccountInfo = _is.Read<AccountInfo>(1, false);
            // The list read passes the current list along with tag 2, unlike the struct reads
            // above, which take only a tag.
            this.vtThirdLoginInfo = _is.Read<ThirdLoginInfo>(this.vtThirdLoginInfo, 2,  false);
        }

        public override void Display(StringBuilder _os, int _level) 
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display<AccountTicket>(this.stAccountTicket, "stAccountTicket");
            _ds.Display<AccountInfo>(this.stAccountInfo, "stAccountInfo");
            _ds.Display<ThirdLoginInfo>(this.vtThirdLoginInfo, "vtThirdLoginInfo");
        }

        public AccountTicket stAccountTicket { get => stAccountTicketpri; set => stAccountTicketpri = value; }
        public AccountInfo stAccountInfo { get => stAccountInfopri; set => stAccountInfopri = value; }
        public List<ThirdLoginInfo> vtThirdLoginInfo { get => vtThirdLoginInfopri; set => vtThirdLoginInfopri = value; }
    }
}
