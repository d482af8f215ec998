/*
 * Carries a request made of a UserInfo, an AccountTicket, an int action type and a strategy id
 * string, under tags 0 to 3. The nested structs start null while the scalar fields start as zero
 * and an empty string, so a caller sets stUserInfo and stAccountTicket before WriteTo if they are
 * to carry data. ReadFrom builds new nested structs through the generic Read and reads the scalars
 * with their current values passed in.
 */
using System;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class ActStrategySubReq : ProtocolStruct
    {
        private UserInfo userInfo = null;
        private AccountTicket accountTicket = null;
        /// <summary>
        /// The action type is sent as a raw int, and this class gives its values no meaning.
        /// </summary>
        private int actType = 0;
        private string strategyId = String.Empty;

        public ActStrategySubReq()
        {
        }

        public UserInfo stUserInfo
        {
            get { return this.userInfo; }
            set { this.userInfo = value; }
        }
        public AccountTicket stAccountTicket
        {
            get { return this.accountTicket; }
            set { this.accountTicket = value; }
        }
        public int iActType
        {
            get { return this.actType; }
            set { this.actType = value; }
        }
        public string sStrategyId
        {
            get { return this.strategyId; }
            set { this.strategyId = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.stUserInfo, 0);
            _os.Write(this.stAccountTicket, 1);
            _os.Write(this.iActType, 2);
            _os.Write(this.sStrategyId, 3);
        }

        /// <summary>
        /// The reads follow WriteTo's tag order, 0 to 3.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.stUserInfo = _is.Read<UserInfo>(0, false);
            this.stAccountTicket = _is.Read<AccountTicket>(1, false);
            this.iActType = _is.Read(this.iActType, 2, false);
            this.sStrategyId = _is.Read(this.sStrategyId, 3, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display<UserInfo>(this.stUserInfo, "stUserInfo");
            _ds.Display<AccountTicket>(this.stAccountTicket, "stAccountTicket");
            _ds.Display(this.iActType, "iActType");
            _ds.Display(this.sStrategyId, "sStrategyId");
        }
    }

}
