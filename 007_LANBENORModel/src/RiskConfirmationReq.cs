/*
 * Builds a risk confirmation request from a nested UserInfo and AccountTicket, a version string, a
 * signature string and an integer product type. WriteTo writes them under tags 0 to 4, with
 * eProductType last at tag 4 even though it is declared third. ReadFrom reads the same tags with
 * false as the third argument, unlike the other request types, and Display follows the write
 * order. The two nested structs start as null, while sRiskVersion gets its default from an l.ej
 * call.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class RiskConfirmationReq : ProtocolStruct
    {
        public RiskConfirmationReq()
        {
        }

        #region Variables and Constants
        /// <summary>
        /// No initializer, so it is null until assigned or read; WriteTo passes it as-is under tag
        /// 0.
        /// </summary>
        private UserInfo _stUserInfo;
        /// <summary>
        /// 客户信息
        /// </summary> 
        public UserInfo stUserInfo
        {
            get
            {
                return this._stUserInfo;
            }
            set
            {
                this._stUserInfo = value;
            }
        }

        private AccountTicket _stAccountTicket;
        public AccountTicket stAccountTicket
        {
            get
            {
                return this._stAccountTicket;
            }
            set
            {
                this._stAccountTicket = value;
            }
        }

        /// <summary>
        /// A plain int at tag 4, declared before the strings but written after them.
        /// </summary>
        private int _eProductType = 0;
        public int eProductType
        {
            get
            {
                return this._eProductType;
            }
            set
            {
                this._eProductType = value;
            }
        }

        /// <summary>
        /// The default is produced by an l.ej call when the object is built, unlike the other
        /// string default in this type, which is string.Empty.
        /// </summary>
        private string _sRiskVersion = l.ej(1628074626);
        /// <summary>
        /// 风险测评问卷版本号
        /// </summary> 
        public string sRiskVersion
        {
            get
            {
                return this._sRiskVersion;
            }
            set
            {
                this._sRiskVersion = value;
            }
        }

        private string _sUserSignStr = string.Empty;
        /// <summary>
        /// 用私钥对风险测评结果签名
        /// </summary> 
        public string sUserSignStr
        {
            get
            {
                return this._sUserSignStr;
            }
            set
            {
                this._sUserSignStr = value;
            }
        }
        #endregion

        #region Override ProtocolStruct methods



        /// <summary>
        /// WriteTo
        /// </summary>
        /// <param name="es"><see cref="ProtocolEncodeStream"/></param> 

        public override void WriteTo(ProtocolEncodeStream es)
        {
            // Tags follow the write order 0 to 4, and ReadFrom must also read eProductType from
            // tag 4, not from its declaration position.
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.stUserInfo, 0);
            _os.Write(this.stAccountTicket, 1);
            _os.Write(this.sRiskVersion, 2);
            _os.Write(this.sUserSignStr, 3);
            _os.Write(this.eProductType, 4);
        }

        /// <summary>
        /// ReadFrom
        /// </summary>
        /// <param name="_is"><see cref="ProtocolDecodeStream"/></param> 

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The nested structs use the generic Read form that takes no current value. The
            // returned object is assigned to the field without the old one being passed in.
            this.stUserInfo = _is.Read<UserInfo>(0, false);
            this.stAccountTicket = _is.Read<AccountTicket>(1, false);
            this.sRiskVersion = _is.Read(this.sRiskVersion, 2, false);
            this.sUserSignStr = _is.Read(this.sUserSignStr, 3, false);
            this.eProductType = _is.Read(this.eProductType, 4, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display<UserInfo>(this.stUserInfo, (l.ej(1628065617)));
            _ds.Display<AccountTicket>(this.stAccountTicket, (l.ej(1628065329)));
            _ds.Display(this.sRiskVersion, (l.ej(1628121529)));
            _ds.Display(this.sUserSignStr, (l.ej(1628062970)));
            _ds.Display(this.eProductType, (l.ej(1628075355)));
        }

        #endregion
    }
}
