/*
 * A request naming an industry plate together with a start position and a wanted count, plus user
 * info and an app id. WriteTo encodes them under tags 0 to 4, with sAppId last at tag 4, unlike
 * the other requests here, which put it at tag 1. ReadFrom and Display use the same order.
 */
using LANBENOR.Core;
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
    /// <summary>
    /// 拉取行业全部版块股票列表的数据
    /// </summary>
    public sealed class IndustryPlateDtMarginReq : ProtocolStruct
    {
        private UserInfo _stUserInfo;
        private System.String _sIndustryPlate = string.Empty;
        /// <summary>
        /// iStartPos and iWantNum default to 0, and nothing in this class checks their range before
        /// they are written.
        /// </summary>
        private System.Int32 _iStartPos;
        private System.Int32 _iWantNum;
        private System.String _sAppId = string.Empty;

        public IndustryPlateDtMarginReq()
        {
        }

        public UserInfo stUserInfo
        {
            get { return this._stUserInfo; }
            set { this._stUserInfo = value; }
        }

        public System.String sIndustryPlate
        {
            get { return this._sIndustryPlate; }
            set { this._sIndustryPlate = value; }
        }

        public System.Int32 iStartPos
        {
            get { return this._iStartPos; }
            set { this._iStartPos = value; }
        }

        public System.Int32 iWantNum
        {
            get { return this._iWantNum; }
            set { this._iWantNum = value; }
        }

        public System.String sAppId
        {
            get { return this._sAppId; }
            set { this._sAppId = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            var stream = new ProtocolEncodeStream(es);
            stream.Write(stUserInfo, 0);
            stream.Write(sIndustryPlate, 1);
            stream.Write(iStartPos, 2);
            stream.Write(iWantNum, 3);
            stream.Write(sAppId, 4);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // ReadFrom must mirror WriteTo tag for tag; UserInfo uses the tag-only generic Read,
            // and the other fields pass their current values in.
            stUserInfo = _is.Read<UserInfo>(0, false);
            sIndustryPlate = (_is.Read(sIndustryPlate, 1, false));
            iStartPos = (_is.Read(iStartPos, 2, false));
            iWantNum = (_is.Read(iWantNum, 3, false));
            sAppId = (_is.Read(sAppId, 4, false));
        }

        public override void Display(StringBuilder _os, int _level)
        {
            var os = new ProtocolDisplayer(_os, _level);
            os.Display(stUserInfo, "stUserInfo");
            os.Display(sIndustryPlate, "sIndustryPlate");
            os.Display(iStartPos, "iStartPos");
            os.Display(iWantNum, "iWantNum");
            os.Display(sAppId, "sAppId");
        }
    }
}
