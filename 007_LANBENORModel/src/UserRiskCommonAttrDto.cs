/*
 * Holds risk attributes as a plain property bag. Numeric values use nullable doubles and flags and
 * text use strings, and the class has no protocol encoding of its own.
 */
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public class UserRiskCommonAttrDto
    {
        public UserRiskCommonAttrDto()
        {
        }
        /// <summary>
        /// Nullable, so an unset riskType is null rather than 0. signTime, age and cardType behave
        /// the same way.
        /// </summary>
        double? _riskType;
        public double? riskType
        {
            get {return _riskType;}
            set { _riskType = value; }
        }
        /// <summary>
        /// The flags that UserRiskCommonAttr keeps as bool are strings here. This class performs no
        /// conversion between the two, so any mapping to the bool and int fields happens outside
        /// it.
        /// </summary>
        string _expired;
        public string expired
        {
            get {return _expired;}
            set { _expired = value; }
        }
        string _signed;
        public string signed
        {
            get {return _signed;}
            set { _signed = value; }
        }
        string _hasIDCardNum;
        public string hasIDCardNum
        {
            get {return _hasIDCardNum;}
            set { _hasIDCardNum = value; }
        }
        string _hasIDCardPic;
        public string hasIDCardPic
        {
            get {return _hasIDCardPic;}
            set { _hasIDCardPic = value; }
        }
        string _hasPhoneNum;
        public string hasPhoneNum
        {
            get {return _hasPhoneNum;}
            set { _hasPhoneNum = value; }
        }
        double? _signTime;
        public double? signTime
        {
            get {return _signTime;}
            set { _signTime = value; }
        }
        /// <summary>
        /// signExpired, career and signValid have no matching field in UserRiskCommonAttr. Like
        /// every field here, they start as null.
        /// </summary>
        string _signExpired;
        public string signExpired
        {
            get {return _signExpired;}
            set { _signExpired = value; }
        }
        string _career;
        public string career
        {
            get {return _career;}
            set { _career = value; }
        }
        string _signValid;
        public string signValid
        {
            get {return _signValid;}
            set { _signValid = value; }
        }
        double? _age;
        public double? age
        {
            get {return _age;}
            set { _age = value; }
        }
        double? _cardType;
        public double? cardType
        {
            get {return _cardType;}
            set { _cardType = value; }
        }
    }
}
