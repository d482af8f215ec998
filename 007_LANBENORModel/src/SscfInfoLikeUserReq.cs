/*
 * Request that carries UserInfo and AccountTicket, an info id and an info type, encoded under tags
 * 0 to 3. It has the same fields as SscfInfoLikeReq without isAdd, so eInfoType sits at tag 3 here
 * instead of tag 4. ReadFrom and Display follow the same order.
 */
using System.Text;
using LANBENOR.Core.Protocol;


namespace LANBENOR.Model
{
    public sealed class SscfInfoLikeUserReq : ProtocolStruct
    {

        public SscfInfoLikeUserReq()
        {
        }

        private UserInfo _stUserInfo;
        
        public UserInfo stUserInfo
        {
            get { return _stUserInfo; }
            set { _stUserInfo = value; }
        }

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
        /// eInfoType starts at 1, matching the default in SscfInfoLikeReq.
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
            // Tag 3, not 4, because this request has no isAdd field; ReadFrom reads eInfoType at
            // the same tag.
            _es.Write(eInfoType, 3);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Both nested structs are replaced by whatever Read returns for tags 0 and 1; their
            // current values are not passed in.
            stUserInfo = _is.Read<UserInfo>(0, false);
            stAccountTicket = _is.Read<AccountTicket>(1, false);
            iSscfInfoID = _is.Read(iSscfInfoID, 2, false);
            eInfoType = _is.Read(eInfoType, 3, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

            _ds.Display<UserInfo>(stUserInfo, "stUserInfo");
            _ds.Display<AccountTicket>(stAccountTicket, "stAccountTicket");
            _ds.Display(iSscfInfoID, "iSscfInfoID");
            _ds.Display(eInfoType, "eInfoType");
        }
    }
}
