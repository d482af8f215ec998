/*
 * Pairs a UserInfo with an AccuPointRiskConfirmationRecord as tags 0 and 1; WriteTo and ReadFrom
 * handle both in that order, and Display prints them under their property names. Both fields start
 * null and are set only through the properties or by ReadFrom.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class SaveRiskConfirmationReq : ProtocolStruct
    {
        private UserInfo user;
        private AccuPointRiskConfirmationRecord record;
        public SaveRiskConfirmationReq()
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
        public AccuPointRiskConfirmationRecord stRecord
        {
            get
            {
                return this.record;
            }
            set
            {
                this.record = value;
            }
        }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream mem_ProtocolEncodeStream = new ProtocolEncodeStream(es);
            mem_ProtocolEncodeStream.Write(stUser, 0);
            mem_ProtocolEncodeStream.Write(stRecord, 1);
        }
        /// <summary>
        /// Both reads name the target type and pass no current value, so each call's result is
        /// assigned directly to the property.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.stUser = _is.Read<UserInfo>(0, false);
            this.stRecord = _is.Read<AccuPointRiskConfirmationRecord>(1, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(this.stUser, "stUser");
            displayer.Display(this.stRecord, "stRecord");
        }
    }
}
