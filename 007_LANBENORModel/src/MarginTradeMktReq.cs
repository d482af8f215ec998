/*
 * Requests a range by sequence number for a user: a UserInfo under tag 0, plus a start and a count
 * under tags 200 and 201. The fields are written, read and printed in that order.
 */
using LANBENOR.Core;
using LANBENOR.Core.Protocol;
using LANBENOR.Utility;

namespace LANBENOR.Model
{
    public sealed class MarginTradeMktReq : ProtocolStruct
    {
        UserInfo userInfo;                          /// <summary>usergly用户信息</summary>   
        /// <summary>
        /// startxh and wantNum are plain ints with no check here; a start of 0 or a negative count
        /// passes through to the stream as given.
        /// </summary>
        int startxh;                                /// <summary>序号起点，从1开始</summary>    
        int wantNum;                                /// <summary>序号个数，取数个数为个数和总数最小值</summary>

        #region Users

        /// <summary>usergly用户信息</summary>
        public UserInfo stUserInfo
        {
            get { return userInfo; }
            set { userInfo = value; }
        }

        /// <summary>序号起点，从1开始</summary>
        public int iStartxh
        {
            get { return startxh; }
            set { startxh = value; }
        }

        /// <summary>序号个数，取数个数为个数和总数最小值</summary>
        public int iWantNum
        {
            get { return wantNum; }
            set { wantNum = value; }
        }

        #endregion Users

        public override void WriteTo(ProtocolEncodeStream es)
        {
            var output = new ProtocolEncodeStream(es);

            output.Write(stUserInfo, 0);
            // These two use tags 200 and 201, not 1 and 2. ReadFrom asks for the same numbers, and
            // any change here needs the same change there.
            output.Write(iStartxh, 200);
            output.Write(iWantNum, 201);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            stUserInfo = _is.Read<UserInfo>(0, false);
            iStartxh = _is.Read(iStartxh, 200, false);
            iWantNum = _is.Read(iWantNum, 201, false);
        }

        public override void Display(System.Text.StringBuilder _os, int _level)
        {
            var pd = new ProtocolDisplayer(_os, _level);

            pd.Display(stUserInfo, "stUserInfo");
            pd.Display(iStartxh, "iStartxh");
            pd.Display(iWantNum, "iWantNum");
        }
    }
}
