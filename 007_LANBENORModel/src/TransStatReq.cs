/*
 * Request with a nested UserInfo at tag 0, followed by a string and two ints at tags 1 to 3.
 * WriteTo, ReadFrom and Display handle the fields in that order. The nested UserInfo is read with
 * the generic Read<UserInfo> call, and the scalars by passing their current values.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{

    /// <summary>
    ///  批量成交量统计请求
    /// </summary>
    public sealed class TransStatReq : ProtocolStruct
    {
        /// <summary>
        /// Empty string rather than null until it is set.
        /// </summary>
        private string _sDtSecCode = string.Empty;

        //Requests
        public TransStatReq()
        {
        }

        /// <summary>
        /// Null until it is set or decoded.
        /// </summary>
        private UserInfo _stUserInfo;

        public UserInfo stUserInfo
        {
            get { return _stUserInfo; }
            set { _stUserInfo = value; }
        }

        public string sDtSecCode
        {
            get { return _sDtSecCode; }
            set { _sDtSecCode = value; }
        }

        private int _iStartxh;

        public int iStartxh
        {
            get { return _iStartxh; }
            set { _iStartxh = value; }
        }

        private int _iWantnum;

        public int iWantnum
        {
            get { return _iWantnum; }
            set { _iWantnum = value; }
        }


        #region ProtocolStruct override methods

        public override void WriteTo(ProtocolEncodeStream es)
        {
            var _os = new ProtocolEncodeStream(es);

            _os.Write(stUserInfo, 0);

            _os.Write(sDtSecCode, 1);

            _os.Write(iStartxh, 2);

            _os.Write(iWantnum, 3);
        }

        /// <summary>
        /// The tags match WriteTo here. They differ from TransReq, where the fields of the same
        /// names, sDtSecCode, iStartxh and iWantnum, sit at tags 0 to 2.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            stUserInfo = _is.Read<UserInfo>(0, false);

            sDtSecCode = _is.Read(sDtSecCode, 1, false);

            iStartxh = _is.Read(iStartxh, 2, false);

            iWantnum = _is.Read(iWantnum, 3, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            var _ds = new ProtocolDisplayer(_os, _level);

            _ds.Display(stUserInfo, "stUserInfo");

            _ds.Display(sDtSecCode, "sDtSecCode");

            _ds.Display(iStartxh, "iStartxh");

            _ds.Display(iWantnum, "iWantnum");
        }

        #endregion
    }
}
