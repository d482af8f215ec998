/*
 * Pairs a UserInfo with an AccuPointRiskEvalRecord as tags 0 and 1, in the same layout as
 * SaveRiskConfirmationReq except for the record type. WriteTo and ReadFrom handle both in tag
 * order, and Display prints them under their property names.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class SaveRiskEvalReq : ProtocolStruct
    {
        private UserInfo user;
        private AccuPointRiskEvalRecord record;
        public SaveRiskEvalReq()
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
        public AccuPointRiskEvalRecord stRecord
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
        /// Both fields are read by naming their type; neither has a default beyond null from
        /// construction.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.stUser = _is.Read<UserInfo>(0, false);
            this.stRecord = _is.Read<AccuPointRiskEvalRecord>(1, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(this.stUser, "stUser");
            displayer.Display(this.stRecord, "stRecord");
        }
    }
}
