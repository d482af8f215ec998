/*
 * A request message carrying user info, an account ticket, an account id and a list of security
 * codes. WriteTo and ReadFrom both use tags 0 to 3 in that order, and Display prints the four
 * values under their names.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class BatchRemoveCustAlertCfgReq:ProtocolStruct
    {
         public UserInfo stUserInfo
        {
            get {return _stUserInfo;}
            set { _stUserInfo = value;}
        }
         public AccountTicket stAccountTicket
        {
            get {return _stAccountTicket;}
            set { _stAccountTicket = value;}
        }
         public long iAccountId
        {
            get {return _iAccountId;}
            set { _iAccountId = value;}
        }
         public List<string> vDtSecCode
        {
            get {return _vDtSecCode;}
            set { _vDtSecCode = value;}
        }
                 public BatchRemoveCustAlertCfgReq()
        {
        }
 public override void WriteTo(ProtocolEncodeStream es)
        {
           ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(stUserInfo, 0);
            _os.Write(stAccountTicket, 1);
            // iAccountId is a long but is written with WriteUInt32 and read back with ReadUInt32,
            // so these two calls have to stay paired.
            _os.WriteUInt32(iAccountId, 2);
            _os.Write(vDtSecCode, 3);
            }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Nested structs use the generic Read<T> form, which takes only a tag and a flag. The
            // previous UserInfo and AccountTicket are not passed in; they are replaced by whatever
            // Read returns.
            stUserInfo = _is.Read<UserInfo>(0, false);
            stAccountTicket = _is.Read<AccountTicket>(1, false);
            iAccountId = _is.ReadUInt32(iAccountId, 2, false);
            // The old list is passed as the first argument, and the type argument string selects
            // the list-of-strings form of Read.
            vDtSecCode = _is.Read<string>(vDtSecCode, 3, false);
            }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(stUserInfo, "stUserInfo");
            _ds.Display(stAccountTicket, "stAccountTicket");
            _ds.Display(iAccountId, "iAccountId");
            _ds.Display(vDtSecCode, "vDtSecCode");
            }
         #region Key
                  private UserInfo _stUserInfo;
         private AccountTicket _stAccountTicket;
         private long _iAccountId ;
         /// <summary>
         /// Starts null; nothing in this class creates the list, so a caller must assign it.
         /// </summary>
         private List<string> _vDtSecCode ;
                 #endregion  
    }
}
