/*
 * Holds a request made of user info, a version, a long account id, an account ticket and a string
 * account id, and moves it to and from the protocol stream. The tags run 0, 1, 3, 4 and 5, and no
 * field uses tag 2. WriteTo, ReadFrom and Display keep that order, so a change to one tag must be
 * made in both WriteTo and ReadFrom.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class QueryTradeNoteReq : ProtocolStruct
    {
        UserInfo _stUserInfo;
        int _iVersion;
        /// <summary>
        /// The numeric account id and the string account id are separate fields written at tags 3
        /// and 5, and neither is derived from the other here.
        /// </summary>
        long _iAccountId;
        AccountTicket _stAccountTicket;
        string _sAccountID = string.Empty;

        public QueryTradeNoteReq()
        {
        }

        public UserInfo stUserInfo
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

        public int iVersion
        {
            get
            {
                return _iVersion;
            }
            set
            {
                _iVersion = value;
            }
        }

        public long iAccountId
        {
            get
            {
                return _iAccountId;
            }
            set
            {
                _iAccountId = value;
            }
        }

        public AccountTicket stAccountTicket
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

        public string sAccountID
        {
            get
            {
                return _sAccountID;
            }
            set
            {
                _sAccountID = value;
            }
        }

        public override void WriteTo(LANBENOR.Core.Protocol.ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(stUserInfo, 0);
            _os.Write(iVersion, 1);
            // The long is written with WriteUInt32 here and read with ReadUInt32 in ReadFrom, both
            // at tag 3.
            _os.WriteUInt32(iAccountId, 3);
            _os.Write(stAccountTicket, 4);
            _os.Write(sAccountID, 5);
        }


        public override void ReadFrom(LANBENOR.Core.Protocol.ProtocolDecodeStream _is)
        {
            // The nested UserInfo and AccountTicket are read by type at tags 0 and 4, while the
            // other fields pass their current value with their tag.
            this.stUserInfo = _is.Read<UserInfo>(0, false);
            this.iVersion = _is.Read(this.iVersion, 1, false);
            this.iAccountId = _is.ReadUInt32(this.iAccountId, 3, false);
            this.stAccountTicket = _is.Read<AccountTicket>(4, false);
            this.sAccountID = _is.Read(this.sAccountID, 5, false);
        }


        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display<UserInfo>(this.stUserInfo, "stUserInfo");
            _ds.Display(this.iVersion, "iVersion");
            _ds.Display(this.iAccountId, "iAccountId");
            _ds.Display<AccountTicket>(this.stAccountTicket, "stAccountTicket");
            _ds.Display(this.sAccountID, "sAccountID");
        }

    }
}
