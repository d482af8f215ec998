/*
 * Holds a request made of user info, a version, a long account id, an account ticket, a string
 * account id, an eOpTarget value and a list of group names, and moves it to and from the protocol
 * stream. The tags run 0, 1, 3, 4, 5, 6 and 7, and no field uses tag 2. WriteTo and ReadFrom must
 * use the same tag for each field, so adding or renumbering a field means changing both of them
 * together. Display names the fields in that same order.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class QueryPortfolioReqExt : ProtocolStruct
    {
        UserInfo _stUserInfo;
        int _iVersion;
        long _iAccountId;
        AccountTicket _stAccountTicket;
        string _sAccountID = string.Empty;
        /// <summary>
        /// Starts at 1 rather than 0, so a request that never sets eOpTarget still encodes 1 at tag
        /// 6.
        /// </summary>
        int _eOpTarget = 1;
        /// <summary>
        /// Null until assigned or read, and WriteTo passes whatever it holds to tag 7.
        /// </summary>
        List<string> _vGroupName;

        public QueryPortfolioReqExt()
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

        public int eOpTarget
        {
            get
            {
                return _eOpTarget;
            }
            set
            {
                _eOpTarget = value;
            }
        }

        public List<string> vGroupName
        {
            get
            {
                return _vGroupName;
            }
            set
            {
                _vGroupName = value;
            }
        }

        public override void WriteTo(LANBENOR.Core.Protocol.ProtocolEncodeStream es)
        {
            // Each field goes out through a new ProtocolEncodeStream built from the stream passed
            // in, one call per field with its tag number.
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(stUserInfo, 0);
            _os.Write(iVersion, 1);
            // The long account id goes through WriteUInt32, and ReadFrom pairs it with ReadUInt32
            // at the same tag 3, so both calls must change together.
            _os.WriteUInt32(iAccountId, 3);
            _os.Write(stAccountTicket, 4);
            _os.Write(sAccountID, 5);
            _os.Write(eOpTarget, 6);
            _os.Write(vGroupName, 7);
        }


        public override void ReadFrom(LANBENOR.Core.Protocol.ProtocolDecodeStream _is)
        {
            // Reads mirror WriteTo tag for tag. The nested UserInfo and AccountTicket are read by
            // type, while the value fields pass their current value along with the tag.
            this.stUserInfo = _is.Read<UserInfo>(0, false);
            this.iVersion = _is.Read(this.iVersion, 1, false);
            this.iAccountId = _is.ReadUInt32(this.iAccountId, 3, false);
            this.stAccountTicket = _is.Read<AccountTicket>(4, false);
            this.sAccountID = _is.Read(this.sAccountID, 5, false);
            this.eOpTarget = _is.Read(this.eOpTarget, 6, false);
            this.vGroupName = _is.Read<string>(vGroupName, 7, false);
        }


        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display<UserInfo>(this.stUserInfo, "stUserInfo");
            _ds.Display(this.iVersion, "iVersion");
            _ds.Display(this.iAccountId, "iAccountId");
            _ds.Display<AccountTicket>(this.stAccountTicket, "stAccountTicket");
            _ds.Display(this.sAccountID, "sAccountID");
            _ds.Display(this.eOpTarget, "eOpTarget");
            _ds.Display<string>(this.vGroupName, "vGroupName");
        }
    }
}
