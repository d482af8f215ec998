/*
 * Request that carries the caller's UserInfo, an app id, a sort data type and a wanted count,
 * encoded under tags 0 to 3. ReadFrom decodes the same tags, and Display dumps every field, with
 * the nested UserInfo shown through the generic overload.
 */
using System.Text;
using LANBENOR.Core.Protocol;


namespace LANBENOR.Model
{
    public sealed class SortGenDataReq : ProtocolStruct
    {

        public SortGenDataReq()
        {
        }

        /// <summary>
        /// Has no initializer, so stUserInfo is null until a caller sets it or ReadFrom fills it.
        /// </summary>
        private UserInfo _stUserInfo;
        
        public UserInfo stUserInfo
        {
            get { return _stUserInfo; }
            set { _stUserInfo = value; }
        }

        private string _sAppId = string.Empty;
        
        public string sAppId
        {
            get { return _sAppId; }
            set { _sAppId = value; }
        }

        /// <summary>
        /// eSortDataType is a plain int; its values are not checked in this class.
        /// </summary>
        private int _eSortDataType;
        
        public int eSortDataType
        {
            get { return _eSortDataType; }
            set { _eSortDataType = value; }
        }

        /// <summary>
        /// iWantNum is sent as given; zero or negative counts are not rejected here.
        /// </summary>
        private int _iWantNum;
        
        public int iWantNum
        {
            get { return _iWantNum; }
            set { _iWantNum = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _es = new ProtocolEncodeStream(es);

            _es.Write(stUserInfo, 0);
            _es.Write(sAppId, 1);
            _es.Write(eSortDataType, 2);
            _es.Write(iWantNum, 3);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Unlike the scalar fields, the current stUserInfo is not passed in; the field is
            // replaced by whatever Read returns for tag 0.
            stUserInfo = _is.Read<UserInfo>(0, false);
            sAppId = _is.Read(sAppId, 1, false);
            eSortDataType = _is.Read(eSortDataType, 2, false);
            iWantNum = _is.Read(iWantNum, 3, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

            _ds.Display<UserInfo>(stUserInfo, "stUserInfo");
            _ds.Display(sAppId, "sAppId");
            _ds.Display(eSortDataType, "eSortDataType");
            _ds.Display(iWantNum, "iWantNum");
        }
    }
}
