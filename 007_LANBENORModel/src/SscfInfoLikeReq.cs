/*
 * Request that carries UserInfo and AccountTicket, an info id, an isAdd flag and an info type,
 * encoded under tags 0 to 4. ReadFrom decodes the two nested structs without passing in the
 * current objects and reads the scalars with their current values. It unboxes the bool through an
 * object overload. Display prints all five fields by name.
 */
using System.Text;
using LANBENOR.Core.Protocol;


namespace LANBENOR.Model
{
    public sealed class SscfInfoLikeReq : ProtocolStruct
    {

        public SscfInfoLikeReq()
        {
        }

        private UserInfo _stUserInfo;
        
        public UserInfo stUserInfo
        {
            get { return _stUserInfo; }
            set { _stUserInfo = value; }
        }

        /// <summary>
        /// Like stUserInfo, stAccountTicket has no initializer and stays null until set or read.
        /// </summary>
        private AccountTicket _stAccountTicket;
        
        public AccountTicket stAccountTicket
        {
            get { return _stAccountTicket; }
            set { _stAccountTicket = value; }
        }

        private int _iSscfInfoID;
        
        public int iSscfInfoID
        {
            get { return _iSscfInfoID; }
            set { _iSscfInfoID = value; }
        }

        /// <summary>
        /// isAdd starts true, so a request that never sets it encodes true at tag 3.
        /// </summary>
        private bool _isAdd = true;
        
        public bool isAdd
        {
            get { return _isAdd; }
            set { _isAdd = value; }
        }

        /// <summary>
        /// eInfoType starts at 1 rather than 0; that default is what goes out if the caller leaves
        /// it alone.
        /// </summary>
        private int _eInfoType = 1;
        
        public int eInfoType
        {
            get { return _eInfoType; }
            set { _eInfoType = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _es = new ProtocolEncodeStream(es);

            _es.Write(stUserInfo, 0);
            _es.Write(stAccountTicket, 1);
            _es.Write(iSscfInfoID, 2);
            _es.Write(isAdd, 3);
            _es.Write(eInfoType, 4);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            stUserInfo = _is.Read<UserInfo>(0, false);
            stAccountTicket = _is.Read<AccountTicket>(1, false);
            iSscfInfoID = _is.Read(iSscfInfoID, 2, false);
            // isAdd is boxed to object for Read and the result is cast back, so the value returned
            // for tag 3 has to be a bool or the cast throws InvalidCastException.
            isAdd = (bool)_is.Read((object)isAdd, 3, false);
            eInfoType = _is.Read(eInfoType, 4, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

            _ds.Display<UserInfo>(stUserInfo, "stUserInfo");
            _ds.Display<AccountTicket>(stAccountTicket, "stAccountTicket");
            _ds.Display(iSscfInfoID, "iSscfInfoID");
            _ds.Display(isAdd, "isAdd");
            _ds.Display(eInfoType, "eInfoType");
        }
    }
}
