/*
 * Collects the fields sent to complete a registration: origin and source tags, user name, phone
 * and its verification code, password and its repeat, shares age, email, gender, address, device
 * identifiers, a device token, an IP and a reserved field. All eighteen are strings held by plain
 * get/set properties, with no parsing, trimming or validation.
 */
namespace LANBENOR.Model.HttpModel
{
    public class FinishResigterHttpModel
    {
        private string _comeFrom;
        private string _userName;
        private string _phone;
        /// <summary>
        /// The class does not compare password with dupliPassword. Each is set independently, so a
        /// mismatch is caught only if a caller checks it.
        /// </summary>
        private string _password;
        private string _dupliPassword;
        private string _sharesAge;
        /// <summary>
        /// sharesAge is a string here and in FinishResigterRspHttpModel, so it can be copied across
        /// without conversion.
        /// </summary>
        private string _email;
        /// <summary>
        /// gender is a string here, while FinishResigterRspHttpModel.gender is int?. A value read
        /// from one needs converting before it is assigned to the other.
        /// </summary>
        private string _gender;
        private string _source;
        private string _address;
        private string _dua;
        private string _imei;
        private string _guid;
        private string _uuid;
        private string _deviceToken;
        /// <summary>
        /// ip is kept as text, and nothing checks its format.
        /// </summary>
        private string _ip;
        private string _phoneVerifyCode;
        /// <summary>
        /// mReservedField carries whatever text is set; nothing in this class reads or fills it.
        /// </summary>
        private string _mReservedField;
        /// <summary>
        /// Every field starts null, so a property that is never assigned reads null.
        /// </summary>
        public FinishResigterHttpModel()
        {
        }
        public string comeFrom
        {
            get
            {
                return this._comeFrom;
            }
            set
            {
                this._comeFrom = value;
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
        public string phone
        {
            get
            {
                return this._phone;
            }
            set
            {
                this._phone = value;
            }
        }
        public string password
        {
            get
            {
                return this._password;
            }
            set
            {
                this._password = value;
            }
        }
        public string dupliPassword
        {
            get
            {
                return this._dupliPassword;
            }
            set
            {
                this._dupliPassword = value;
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
        public string gender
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
        public string dua
        {
            get
            {
                return this._dua;
            }
            set
            {
                this._dua = value;
            }
        }
        public string imei
        {
            get
            {
                return this._imei;
            }
            set
            {
                this._imei = value;
            }
        }
        public string guid
        {
            get
            {
                return this._guid;
            }
            set
            {
                this._guid = value;
            }
        }
        public string uuid
        {
            get
            {
                return this._uuid;
            }
            set
            {
                this._uuid = value;
            }
        }
        public string deviceToken
        {
            get
            {
                return this._deviceToken;
            }
            set
            {
                this._deviceToken = value;
            }
        }
        public string ip
        {
            get
            {
                return this._ip;
            }
            set
            {
                this._ip = value;
            }
        }
        public string phoneVerifyCode
        {
            get
            {
                return this._phoneVerifyCode;
            }
            set
            {
                this._phoneVerifyCode = value;
            }
        }
        public string mReservedField
        {
            get
            {
                return this._mReservedField;
            }
            set
            {
                this._mReservedField = value;
            }
        }
    }
}
