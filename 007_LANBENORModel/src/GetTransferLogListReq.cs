/*
 * Request message carrying user data, an account ticket, two string IDs, a direction, a start ID
 * and a start time, mapped to tags 0 through 6 of a protocol stream. WriteTo writes the seven
 * properties in tag order, ReadFrom restores each from the same tag, and Display prints them by
 * name in that order. The two object fields start null, the three strings start empty and the
 * numbers start at zero.
 */
using System.Text;
using LANBENOR.Core.Protocol;


namespace LANBENOR.Model
{
    public sealed class GetTransferLogListReq : ProtocolStruct
    {

        public GetTransferLogListReq()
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
        /// sCircleId and sPoolId are independent strings at tags 2 and 3; neither is checked
        /// against the other here.
        /// </summary>
        private string _sCircleId = string.Empty; 
        public string sCircleId
        {
            get
            {
                return _sCircleId;
            }
            set
            {
                _sCircleId = value;
            }
        }

        private string _sPoolId = string.Empty; 
        public string sPoolId
        {
            get
            {
                return _sPoolId;
            }
            set
            {
                _sPoolId = value;
            }
        }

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

        /// <summary>
        /// Declared long, so it goes through the long Write and Read overloads while iDirection
        /// uses the int ones; changing either type changes which overload both methods call.
        /// </summary>
        private long _lStartTime = 0; 
        public long lStartTime
        {
            get
            {
                return _lStartTime;
            }
            set
            {
                _lStartTime = value;
            }
        }

        #endregion

        #region Serializer

        /// <summary>
        /// Tags run 0 to 6 in declaration order, stUserInfo at 0 through lStartTime at 6; WriteTo
        /// and ReadFrom must agree on every one.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(stUserInfo, 0);
            _os.Write(stAccountTicket, 1);
            _os.Write(sCircleId, 2);
            _os.Write(sPoolId, 3);
            _os.Write(iDirection, 4);
            _os.Write(sStartId, 5);
            _os.Write(lStartTime, 6);

        }

        /// <summary>
        /// Object fields are read with only a tag; the others pass their current value, for example
        /// lStartTime's 0 before any read, whose long type selects the overload.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            stUserInfo = _is.Read<UserInfo>(0, false);
            stAccountTicket = _is.Read<AccountTicket>(1, false);
            sCircleId = _is.Read(sCircleId, 2, false);
            sPoolId = _is.Read(sPoolId, 3, false);
            iDirection = _is.Read(iDirection, 4, false);
            sStartId = _is.Read(sStartId, 5, false);
            lStartTime = _is.Read(lStartTime, 6, false);
       
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

            _ds.Display<UserInfo>(this.stUserInfo, "stUserInfo");
            _ds.Display<AccountTicket>(this.stAccountTicket, "stAccountTicket");
            _ds.Display(this.sCircleId, "sCircleId");
            _ds.Display(this.sPoolId, "sPoolId");
            _ds.Display(this.iDirection, "iDirection");
            _ds.Display(this.sStartId, "sStartId");
            _ds.Display(this.lStartTime, "lStartTime");
        }
        #endregion
    }
}
