/*
 * Holds five values (a user info struct, a long account id, an account ticket, a class id and a
 * clear time stamp) and moves them through the protocol streams under tags 0 to 4. WriteTo,
 * ReadFrom and Display each walk the fields in the same order. Any added or moved field has to
 * change in all three methods.
 */
using LANBENOR.Core.Protocol;
using System.Text;
using System.Xml.Serialization;

namespace LANBENOR.Model
{
    public sealed class ClearAlertMessageListReq : ProtocolStruct
    {
        public UserInfo stUserInfo
        {
            get
            {
                return m_stUserInfo;
            }
            set
            {
                m_stUserInfo = value;
            }
        }

        public long iAccountId
        {
            get
            {
                return m_iAccountId;
            }
            set
            {
                m_iAccountId = value;
            }
        }

        public AccountTicket stAccountTicket
        {
            get
            {
                return m_stAccountTicket;
            }
            set
            {
                m_stAccountTicket = value;
            }
        }

        public int iClassID
        {
            get
            {
                return m_iClassID;
            }
            set
            {
                m_iClassID = value;
            }
        }

        public int iClearTimeStamp
        {
            get
            {
                return m_iClearTimeStamp;
            }
            set
            {
                m_iClearTimeStamp = value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            // The given stream is wrapped in a new ProtocolEncodeStream, and every write goes
            // through the wrapper. Each value is paired with the tag that ReadFrom reads it back
            // under.
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);

            _os.Write(this.stUserInfo, 0);
            // The account id is a long on this class, but it goes out through WriteUInt32 and
            // comes back through ReadUInt32, so tag 1 uses that call pair on both sides.
            _os.WriteUInt32(this.iAccountId, 1);
            _os.Write(this.stAccountTicket, 2);
            _os.Write(this.iClassID, 3);
            _os.Write(this.iClearTimeStamp, 4);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The two nested structs are read by tag alone. The plain values below also pass their
            // current value into the read call, so the type argument must match each field's type.
            this.stUserInfo = _is.Read<UserInfo>(0, false);
            this.iAccountId = _is.ReadUInt32(this.iAccountId, 1, false);
            this.stAccountTicket = _is.Read<AccountTicket>(2, false);
            this.iClassID = _is.Read<int>(this.iClassID, 3, false);
            this.iClearTimeStamp = _is.Read<int>(this.iClearTimeStamp, 4, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

            _ds.Display<UserInfo>(this.stUserInfo, "stUserInfo");
            _ds.Display(this.iAccountId, "iAccountId");
            _ds.Display<AccountTicket>(this.stAccountTicket, "stAccountTicket");
            _ds.Display(this.iClassID, "iClassID");
            _ds.Display(this.iClearTimeStamp, "iClearTimeStamp");
        }

        UserInfo m_stUserInfo;
        long m_iAccountId;
        AccountTicket m_stAccountTicket;

        int m_iClassID;
        int m_iClearTimeStamp;
    }
}
