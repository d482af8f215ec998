/*
 * Bundles a UserInfo with three int settings, subject type, open days and open type, as tags 0 to
 * 3. WriteTo encodes them in that order, ReadFrom reads the nested UserInfo by naming its type and
 * the ints by passing their current values, and Display lists all four under their property names.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class SavePriviUserReq : ProtocolStruct
    {
        /// <summary>
        /// Null until assigned; the constructor creates no UserInfo, so WriteTo encodes whatever
        /// the caller set.
        /// </summary>
        private UserInfo user;
        private int subjectType;
        /// <summary>
        /// Plain int with no range check here; zero or negative counts pass through WriteTo
        /// unchanged.
        /// </summary>
        private int openDays;
        private int openType;
        public SavePriviUserReq()
        {
        }
        public UserInfo stUser
        {
            get
            {
                return this.user;
            }
            set
            {
                this.user = value;
            }
        }
        public int iSubjectType
        {
            get
            {
                return this.subjectType;
            }
            set
            {
                this.subjectType = value;
            }
        }
        public int iOpenDays
        {
            get
            {
                return this.openDays;
            }
            set
            {
                this.openDays = value;
            }
        }
        public int iOpenType
        {
            get
            {
                return this.openType;
            }
            set
            {
                this.openType = value;
            }
        }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream mem_ProtocolEncodeStream = new ProtocolEncodeStream(es);
            mem_ProtocolEncodeStream.Write(stUser, 0);
            mem_ProtocolEncodeStream.Write(iSubjectType, 1);
            mem_ProtocolEncodeStream.Write(iOpenDays, 2);
            mem_ProtocolEncodeStream.Write(iOpenType, 3);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.stUser = _is.Read<UserInfo>(0, false);
            this.iSubjectType = _is.Read(this.iSubjectType, 1, false);
            this.iOpenDays = _is.Read(this.iOpenDays, 2, false);
            this.iOpenType = _is.Read(this.iOpenType, 3, false);
        }
        /// <summary>
        /// Unlike the escaped labels used elsewhere in this model, the labels here are the property
        /// names themselves.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(this.stUser, "stUser");
            displayer.Display(this.iSubjectType, "iSubjectType");
            displayer.Display(this.iOpenDays, "iOpenDays");
            displayer.Display(this.iOpenType, "iOpenType");
        }
    }
}
