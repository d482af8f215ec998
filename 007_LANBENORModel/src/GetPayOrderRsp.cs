/*
 * Holds the details of a pay order returned to the client in sixteen fields under tags 0 to 15.
 * These are an account record, the inner order id, a long timestamp, and subject, period and fee
 * texts. Risk fields follow: a description, the user's level and answer, the subject's and the
 * user's invest variety and period, and a mismatch description. Last come a subject type int and
 * an original price. WriteTo, ReadFrom and Display walk tags 0 to 15 in the same order, and
 * ReadFrom passes false on every read.
 */
namespace LANBENOR.Model
{
    using System.Runtime.CompilerServices;
    using System.Text;
    using LANBENOR.Core.Protocol;

    public sealed class GetPayOrderRsp : ProtocolStruct
    {
        private AccountInfo account;
        /// <summary>
        /// This and the other eleven string fields start as string.Empty, so an unset text is
        /// written as an empty string, not null.
        /// </summary>
        private string innerOrderId = string.Empty;
        /// <summary>
        /// The only long field, at tag 2, stored and sent as a plain number with no conversion in
        /// this class.
        /// </summary>
        private long timeStamp;
        private string subject = string.Empty;
        private string period = string.Empty;
        /// <summary>
        /// Fee and the original price at tag 15 are kept as strings, so nothing here parses them or
        /// does arithmetic on them.
        /// </summary>
        private string fee = string.Empty;
        private string riskDesc = string.Empty;
        private string userRiskLevel = string.Empty;
        private string userRiskAnswer = string.Empty;
        /// <summary>
        /// The subject's invest variety and period (tags 9 and 10) sit just before the user's
        /// invest variety and period (tags 11 and 12), so each pair lines up by tag offset 2.
        /// </summary>
        private string subjectInvestVariety = string.Empty;
        private string subjectInvestPeriod = string.Empty;
        private string userInvestVariety = string.Empty;
        private string userInvestPeriod = string.Empty;
        private string unMatchDesc = string.Empty;
        /// <summary>
        /// The only int field, defaulting to 0, placed late at tag 14 after all the risk texts.
        /// </summary>
        private int subjectType;
        private string originalPrice = string.Empty;

        public AccountInfo stAccount
        {
            get
            {
                return this.account;
            }
            set
            {
                this.account = value;
            }
        }

        public string sFee
        {
            get
            {
                return this.fee;
            }
            set
            {
                this.fee = value;
            }
        }

        public string sInnerOrderId
        {
            get
            {
                return this.innerOrderId;
            }
            set
            {
                this.innerOrderId = value;
            }
        }

        public long lTimeStamp
        {
            get
            {
                return this.timeStamp;
            }
            set
            {
                this.timeStamp = value;
            }
        }

        public string sOriginalPrice
        {
            get
            {
                return this.originalPrice;
            }
            set
            {
                this.originalPrice = value;
            }
        }

        public string sPeriod
        {
            get
            {
                return this.period;
            }
            set
            {
                this.period = value;
            }
        }

        public string sRiskDesc
        {
            get
            {
                return this.riskDesc;
            }
            set
            {
                this.riskDesc = value;
            }
        }

        public string sSubject
        {
            get
            {
                return this.subject;
            }
            set
            {
                this.subject = value;
            }
        }

        public string sSubjectInvestPeriod
        {
            get
            {
                return this.subjectInvestPeriod;
            }
            set
            {
                this.subjectInvestPeriod = value;
            }
        }

        public string sSubjectInvestVariety
        {
            get
            {
                return this.subjectInvestVariety;
            }
            set
            {
                this.subjectInvestVariety = value;
            }
        }

        public string sUnMatchDesc
        {
            get
            {
                return this.unMatchDesc;
            }
            set
            {
                this.unMatchDesc = value;
            }
        }

        public string sUserInvestPeriod
        {
            get
            {
                return this.userInvestPeriod;
            }
            set
            {
                this.userInvestPeriod = value;
            }
        }

        public string sUserInvestVariety
        {
            get
            {
                return this.userInvestVariety;
            }
            set
            {
                this.userInvestVariety = value;
            }
        }

        public string sUserRiskAnswer
        {
            get
            {
                return this.userRiskAnswer;
            }
            set
            {
                this.userRiskAnswer = value;
            }
        }

        /// <summary>
        /// Exposes the userRiskLevel field under the name sUsrRiskLevel; WriteTo, ReadFrom and
        /// Display all reach tag 7 through this property.
        /// </summary>
        public string sUsrRiskLevel
        {
            get
            {
                return this.userRiskLevel;
            }
            set
            {
                this.userRiskLevel = value;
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

        /// <summary>
        /// Tags follow field declaration order, from the account record at 0 to the original price
        /// at 15. Inserting a field in the middle would shift every later tag and stop ReadFrom
        /// from matching them.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream stream = new ProtocolEncodeStream(es);
            stream.Write(this.stAccount, 0);
            stream.Write(this.sInnerOrderId, 1);
            stream.Write(this.lTimeStamp, 2);
            stream.Write(this.sSubject, 3);
            stream.Write(this.sPeriod, 4);
            stream.Write(this.sFee, 5);
            stream.Write(this.sRiskDesc, 6);
            stream.Write(this.sUsrRiskLevel, 7);
            stream.Write(this.sUserRiskAnswer, 8);
            stream.Write(this.sSubjectInvestVariety, 9);
            stream.Write(this.sSubjectInvestPeriod, 10);
            stream.Write(this.sUserInvestVariety, 11);
            stream.Write(this.sUserInvestPeriod, 12);
            stream.Write(this.sUnMatchDesc, 13);
            stream.Write(this.iSubjectType, 14);
            stream.Write(this.sOriginalPrice, 15);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The account record is read by type and tag alone; each later read also hands in the
            // field's current value.
            this.stAccount = _is.Read<AccountInfo>(0, false);
            this.sInnerOrderId = _is.Read(this.sInnerOrderId, 1, false);
            this.lTimeStamp = _is.Read(this.lTimeStamp, 2, false);
            this.sSubject = _is.Read(this.sSubject, 3, false);
            this.sPeriod = _is.Read(this.sPeriod, 4, false);
            this.sFee = _is.Read(this.sFee, 5, false);
            this.sRiskDesc = _is.Read(this.sRiskDesc, 6, false);
            this.sUsrRiskLevel = _is.Read(this.sUsrRiskLevel, 7, false);
            this.sUserRiskAnswer = _is.Read(this.sUserRiskAnswer, 8, false);
            this.sSubjectInvestVariety = _is.Read(this.sSubjectInvestVariety, 9, false);
            this.sSubjectInvestPeriod = _is.Read(this.sSubjectInvestPeriod, 10, false);
            this.sUserInvestVariety = _is.Read(this.sUserInvestVariety, 11, false);
            this.sUserInvestPeriod = _is.Read(this.sUserInvestPeriod, 12, false);
            this.sUnMatchDesc = _is.Read(this.sUnMatchDesc, 13, false);
            this.iSubjectType = _is.Read(this.iSubjectType, 14, false);
            this.sOriginalPrice = _is.Read(this.sOriginalPrice, 15, false);
        }

        /// <summary>
        /// Prints all sixteen properties in tag order. The inner order id and subject type reuse
        /// the l.ej arguments of the other messages that carry them.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display<AccountInfo>(this.stAccount, l.ej(0x610a3bfb));
            displayer.Display(this.sInnerOrderId, l.ej(0x610a1045));
            displayer.Display(this.lTimeStamp, l.ej(0x610a4bef));
            displayer.Display(this.sSubject, l.ej(0x610a1025));
            displayer.Display(this.sPeriod, l.ej(0x610a3beb));
            displayer.Display(this.sFee, l.ej(0x610a3bdd));
            displayer.Display(this.sRiskDesc, l.ej(0x610a44a4));
            displayer.Display(this.sUsrRiskLevel, l.ej(0x610a3bd2));
            displayer.Display(this.sUserRiskAnswer, l.ej(0x610a3bbe));
            displayer.Display(this.sSubjectInvestVariety, l.ej(0x610a3ba8));
            displayer.Display(this.sSubjectInvestPeriod, l.ej(0x610a3b8c));
            displayer.Display(this.sUserInvestVariety, l.ej(0x610a3a71));
            displayer.Display(this.sUserInvestPeriod, l.ej(0x610a3a58));
            displayer.Display(this.sUnMatchDesc, l.ej(0x610a3a40));
            displayer.Display(this.iSubjectType, l.ej(0x610a4ba6));
            displayer.Display(this.sOriginalPrice, l.ej(0x610a3a2d));
        }
    }
}
