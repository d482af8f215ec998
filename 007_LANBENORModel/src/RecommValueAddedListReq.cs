/*
 * Request message holding two nested structs, a UserInfo under tag 0 and an AccountTicket under
 * tag 1, with no other fields. Both are read with the generic Read<T>(tag, false) overload, which
 * takes no current value. Both start null on a new instance, so nothing is assigned to them until
 * a caller or ReadFrom does.
 */
using LANBENOR.Core.Protocol;
using System.Text;
namespace LANBENOR.Model
{
    public sealed class RecommValueAddedListReq : ProtocolStruct
    {
        public RecommValueAddedListReq(){
        }
        LANBENOR.Model.UserInfo _stUserInfo;
        public LANBENOR.Model.UserInfo stUserInfo
        {
            get
            {
                return _stUserInfo;
            }
            set
            {
                _stUserInfo = value;
            }
        }
        LANBENOR.Model.AccountTicket _stAccountTicket;
        public LANBENOR.Model.AccountTicket stAccountTicket
        {
            get
            {
                return _stAccountTicket;
            }
            set
            {
                _stAccountTicket = value;
            }
        }
        /// <summary>
        /// Writes the user first and the ticket second; ReadFrom reads them with the same tags, 0
        /// and 1.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(stUserInfo, 0);
            _os.Write(stAccountTicket, 1);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            stUserInfo = _is.Read<LANBENOR.Model.UserInfo>(0, false);
            stAccountTicket = _is.Read<LANBENOR.Model.AccountTicket>(1, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display<LANBENOR.Model.UserInfo>(stUserInfo, "stUserInfo");
            _ds.Display<LANBENOR.Model.AccountTicket>(stAccountTicket, "stAccountTicket");
        }
    }
}
