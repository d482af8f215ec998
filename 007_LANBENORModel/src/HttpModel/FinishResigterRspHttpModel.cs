/*
 * Holds the account record returned after registration finishes: the numeric account id, user name
 * and number, phone, gender, face URL, province and city, profile text, real name and ID number,
 * several date and timestamp strings, role and source, and a list of ThirdInfosItem entries. Each
 * field is read and written through a plain get/set property with no conversion. accountId is a
 * non-nullable int and gender a nullable int. Every other scalar is a string, so dates and flags
 * such as isRegister are not parsed here.
 */
using System.Collections.Generic;
using LANBENOR.Model.HttpModel.UpdateUserInfo;

namespace LANBENOR.Model.HttpModel
{
    public class FinishResigterRspHttpModel
    {
        /// <summary>
        /// accountId defaults to 0 when not assigned, so a missing value reads the same as an id of
        /// 0.
        /// </summary>
        private int _accountId;
        private string _userName;
        private string _userNumber;
        private string _phoneNum;
        /// <summary>
        /// gender is int? while the request model carries gender as a string. Null here means no
        /// value, which is distinct from 0.
        /// </summary>
        private int? _gender;
        private string _faceUrl;
        private string _province;
        private string _city;
        private string _profile;
        private string _userRealName;
        private string _userIDNumber;
        /// <summary>
        /// genTimeStamp is a string, so turning it into a time needs a parse, and nothing here
        /// checks the text.
        /// </summary>
        private string _genTimeStamp;
        private string _sharesAge;
        private string _email;
        private string _address;
        private string _source;
        private string _roleType;
        /// <summary>
        /// phoneDate, idcardDate, expireDate and bornDate are all raw strings. Compare them as
        /// dates only after parsing, since string order is by character.
        /// </summary>
        private string _phoneDate;
        private string _idcardDate;
        private string _expireDate;
        private string _bornDate;
        private string _national;
        /// <summary>
        /// isRegister is text rather than a bool, so any check of it is a string comparison. == on
        /// strings is ordinal and case-sensitive, and a null value matches nothing but null.
        /// </summary>
        private string _isRegister;
        /// <summary>
        /// _thirdInfos starts null, so callers must check it before enumerating; an empty list and
        /// null are distinct states.
        /// </summary>
        private List<LANBENOR.Model.HttpModel.UpdateUserInfo.ThirdInfosItem> _thirdInfos;
        public FinishResigterRspHttpModel()
        {
        }
        public int accountId
        {
            get
            {
                return this._accountId;
            }
            set
            {
                this._accountId = value;
            }
        }
        public string userName
        {
            get
            {
                return this._userName;
            }
            set
            {
                this._userName = value;
            }
        }
        public string userNumber
        {
            get
            {
                return this._userNumber;
            }
            set
            {
                this._userNumber = value;
            }
        }
        public string phoneNum
        {
            get
            {
                return this._phoneNum;
            }
            set
            {
                this._phoneNum = value;
            }
        }
        public int? gender
        {
            get
            {
                return this._gender;
            }
            set
            {
                this._gender = value;
            }
        }
        public string faceUrl
        {
            get
            {
                return this._faceUrl;
            }
            set
            {
                this._faceUrl = value;
            }
        }
        public string province
        {
            get
            {
                return this._province;
            }
            set
            {
                this._province = value;
            }
        }
        public string city
        {
            get
            {
                return this._city;
            }
            set
            {
                this._city = value;
            }
        }
        public string profile
        {
            get
            {
                return this._profile;
            }
            set
            {
                this._profile = value;
            }
        }
        public string userRealName
        {
            get
            {
                return this._userRealName;
            }
            set
            {
                this._userRealName = value;
            }
        }
        public string userIDNumber
        {
            get
            {
                return this._userIDNumber;
            }
            set
            {
                this._userIDNumber = value;
            }
        }
        public string genTimeStamp
        {
            get
            {
                return this._genTimeStamp;
            }
            set
            {
                this._genTimeStamp = value;
            }
        }
        public string sharesAge
        {
            get
            {
                return this._sharesAge;
            }
            set
            {
                this._sharesAge = value;
            }
        }
        public string email
        {
            get
            {
                return this._email;
            }
            set
            {
                this._email = value;
            }
        }
        public string address
        {
            get
            {
                return this._address;
            }
            set
            {
                this._address = value;
            }
        }
        public string source
        {
            get
            {
                return this._source;
            }
            set
            {
                this._source = value;
            }
        }
        public string roleType
        {
            get
            {
                return this._roleType;
            }
            set
            {
                this._roleType = value;
            }
        }
        public string phoneDate
        {
            get
            {
                return this._phoneDate;
            }
            set
            {
                this._phoneDate = value;
            }
        }
        public string idcardDate
        {
            get
            {
                return this._idcardDate;
            }
            set
            {
                this._idcardDate = value;
            }
        }
        public string expireDate
        {
            get
            {
                return this._expireDate;
            }
            set
            {
                this._expireDate = value;
            }
        }
        public string bornDate
        {
            get
            {
                return this._bornDate;
            }
            set
            {
                this._bornDate = value;
            }
        }
        public string national
        {
            get
            {
                return this._national;
            }
            set
            {
                this._national = value;
            }
        }
        public string isRegister
        {
            get
            {
                return this._isRegister;
            }
            set
            {
                this._isRegister = value;
            }
        }
		
        /// <summary>
        /// The getter returns the list instance it holds, so changes a caller makes to the returned
        /// list are seen by every later reader of thirdInfos.
        /// </summary>
        public List<LANBENOR.Model.HttpModel.UpdateUserInfo.ThirdInfosItem> thirdInfos
        {
            get
            {
                return this._thirdInfos;
            }
            set
            {
                this._thirdInfos = value;
            }
        }
    }
}
