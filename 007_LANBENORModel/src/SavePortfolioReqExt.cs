/*
 * Holds nine values for one request and moves them to and from the encoded form. WriteTo encodes
 * the user info, the list struct, the numeric account id, the account ticket, the account text,
 * the form id list, the app id and two int operation codes under tags 0 to 8, and ReadFrom assigns
 * each back from the same tag. Display writes the same nine values into a StringBuilder through a
 * ProtocolDisplayer at the given indent level. No method checks or combines values: callers fill
 * them through the setters before WriteTo, or ReadFrom fills them.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class SavePortfolioReqExt : ProtocolStruct
    {
        private UserInfo userInfo;
        private ProSecInfoList proSecInfoList;
        private long accountId;
        private AccountTicket accountTicket;
        /// <summary>
        /// Starts null and nothing here allocates it, so a caller assigns a list before adding form
        /// ids through vFormID.
        /// </summary>
        private System.Collections.Generic.List<string> formIds;
        private int opAction;
        /// <summary>
        /// Text form of the account, kept beside the numeric accountId; the two are stored and
        /// encoded on their own at tags 4 and 2, and nothing here keeps them consistent.
        /// </summary>
        private string accountIdText = string.Empty;
        private string appId = string.Empty;
        /// <summary>
        /// The only field with a non-zero default: a new instance encodes 1 at tag 7 unless
        /// eOpTarget is changed, while eOpAction starts at 0.
        /// </summary>
        private int opTarget = 1;
        public SavePortfolioReqExt()
        {
        }
        public UserInfo stUserInfo
        {
            get
            {
                return this.userInfo;
            }
            set
            {
                this.userInfo = value;
            }
        }
        public ProSecInfoList stProSecInfoList
        {
            get
            {
                return this.proSecInfoList;
            }
            set
            {
                this.proSecInfoList = value;
            }
        }
        public long iAccountId
        {
            get
            {
                return this.accountId;
            }
            set
            {
                this.accountId = value;
            }
        }
        public AccountTicket stAccountTicket
        {
            get
            {
                return this.accountTicket;
            }
            set
            {
                this.accountTicket = value;
            }
        }
        public string sAccountID
        {
            get
            {
                return this.accountIdText;
            }
            set
            {
                this.accountIdText = value;
            }
        }
        public System.Collections.Generic.List<string> vFormID
        {
            get
            {
                return this.formIds;
            }
            set
            {
                this.formIds = value;
            }
        }
        public string sAppId
        {
            get
            {
                return this.appId;
            }
            set
            {
                this.appId = value;
            }
        }
        public int eOpTarget
        {
            get
            {
                return this.opTarget;
            }
            set
            {
                this.opTarget = value;
            }
        }
        public int eOpAction
        {
            get
            {
                return this.opAction;
            }
            set
            {
                this.opAction = value;
            }
        }
        /// <summary>
        /// Writes go through a new ProtocolEncodeStream built over es, in tag order 0 to 8;
        /// ReadFrom looks each value up by the same tag, so renumbering a tag here means
        /// renumbering it there too.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream mem_ProtocolEncodeStream = new ProtocolEncodeStream(es);
            mem_ProtocolEncodeStream.Write(stUserInfo, 0);
            mem_ProtocolEncodeStream.Write(stProSecInfoList, 1);
            // The long account id is written with WriteUInt32 rather than the generic Write, and
            // ReadFrom reads it back with ReadUInt32; keep the two calls paired if either changes.
            mem_ProtocolEncodeStream.WriteUInt32(iAccountId, 2);
            mem_ProtocolEncodeStream.Write(stAccountTicket, 3);
            mem_ProtocolEncodeStream.Write(sAccountID, 4);
            mem_ProtocolEncodeStream.Write(vFormID, 5);
            mem_ProtocolEncodeStream.Write(sAppId, 6);
            mem_ProtocolEncodeStream.Write(eOpTarget, 7);
            mem_ProtocolEncodeStream.Write(eOpAction, 8);
        }
        /// <summary>
        /// Struct-typed fields are read by naming their type with no current value, while scalar,
        /// string and list fields pass their current value so the overload matching the field's
        /// type is chosen; every read passes false as the third argument.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.stUserInfo = _is.Read<UserInfo>(0, false);
            this.stProSecInfoList = _is.Read<ProSecInfoList>(1, false);
            this.iAccountId = _is.ReadUInt32(this.iAccountId, 2, false);
            this.stAccountTicket = _is.Read<AccountTicket>(3, false);
            this.sAccountID = _is.Read(this.sAccountID, 4, false);
            this.vFormID = _is.Read(this.vFormID, 5, false);
            this.sAppId = _is.Read(this.sAppId, 6, false);
            this.eOpTarget = _is.Read(this.eOpTarget, 7, false);
            this.eOpAction = _is.Read(this.eOpAction, 8, false);
        }
        /// <summary>
        /// One escaped label literal per field, passed unchanged, in the same order as the tags.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(this.stUserInfo, "" + "\x59d3\x542a\x73e0\x529b");
            displayer.Display(this.stProSecInfoList, "" + "\x59d2\x873e\x73e0\x529b");
            displayer.Display(this.iAccountId, "" + "\x5881\x5c78\x73e0\x529b");
            displayer.Display(this.stAccountTicket, "" + "\x5881\x5c78\x952c\x5a28");
            displayer.Display(this.sAccountID, "" + "\x59d3\x709a\x73e0\x529b");
            displayer.Display(this.vFormID, "" + "\x5863\x706f\x73e0\x529b");
            displayer.Display(this.sAppId, "" + "\x5881\x5c38\x5405\x683e");
            displayer.Display(this.eOpTarget, "" + "\x59d3\x542a\x6434\x5133");
            displayer.Display(this.eOpAction, "" + "\x5863\x6b7e\x6434\x5133");
        }
    }
}
