/*
 * Request message carrying user data, an account ticket, a direction value and a start ID, mapped
 * to tags 0 through 3 of a protocol stream. WriteTo writes the four properties in that order,
 * ReadFrom restores them from the same tags, and Display prints each one by name. The two object
 * fields are null until the caller assigns them.
 */
using System.Text;
using LANBENOR.Core.Protocol;


namespace LANBENOR.Model
{
    public sealed class GetStockTransferRecordReq : ProtocolStruct
    {

        public GetStockTransferRecordReq()
        {
        }

        #region Public properties

        private UserInfo _stUserInfo = null; 
        public UserInfo stUserInfo
        {
            get
            {
                return _stUserInfo;
            }
            set
            {
                _stUserInfo = value;
            }
        }

        private AccountTicket _stAccountTicket = null; 
        public AccountTicket stAccountTicket
        {
            get
            {
                return _stAccountTicket;
            }
            set
            {
                _stAccountTicket = value;
            }
        }

        /// <summary>
        /// Defaults to 0; no value is checked or constrained here, so any int the caller sets is
        /// written as is.
        /// </summary>
        private int _iDirection = 0; 
        public int iDirection
        {
            get
            {
                return _iDirection;
            }
            set
            {
                _iDirection = value;
            }
        }

        /// <summary>
        /// Starts as an empty string rather than null.
        /// </summary>
        private string _sStartId = string.Empty; 
        public string sStartId
        {
            get
            {
                return _sStartId;
            }
            set
            {
                _sStartId = value;
            }
        }

        #endregion

        #region Serializer

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(stUserInfo, 0);
            _os.Write(stAccountTicket, 1);
            _os.Write(iDirection, 2);
            _os.Write(sStartId, 3);

        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The object fields are decoded through the generic Read with only a tag and false,
            // while the int and string fields also pass their current values.
            stUserInfo = _is.Read<UserInfo>(0, false);
            stAccountTicket = _is.Read<AccountTicket>(1, false);
            iDirection = _is.Read(iDirection, 2, false);
            sStartId = _is.Read(sStartId, 3, false);
       
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

            _ds.Display<UserInfo>(this.stUserInfo, "stUserInfo");
            _ds.Display<AccountTicket>(this.stAccountTicket, "stAccountTicket");
            _ds.Display(this.iDirection, "iDirection");
            _ds.Display(this.sStartId, "sStartId");

        }
        #endregion
    }
}
