/*
 * Response to the invite password check: two flags and a code type. Its tags start at 1 rather
 * than 0, and WriteTo and ReadFrom both use 1 to 3, so each field keeps the same number on both
 * sides.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /**
    * @brief 检查邀请密码返回
    */

    public sealed class CheckInvitePassRsp : ProtocolStruct
    {
        //是否有效邀请密码
        private bool _bIsDtInvitePass = true;

        /// <summary>
        /// Both flags start true, so before ReadFrom fills them the object reports a valid password
        /// that was invited before.
        /// </summary>
        public bool bIsDtInvitePass
        {
            get { return _bIsDtInvitePass; }
            set { _bIsDtInvitePass = value; }
        }

        //是否曾经邀请过
        private bool _bIsInvitedBefore = true;

        public bool bIsInvitedBefore
        {
            get { return _bIsInvitedBefore; }
            set { _bIsInvitedBefore = value; }
        }

        //邀请码类型 ，0=开通邀请码，1=资讯邀请码
        private int _iCodeType;

        public int iCodeType
        {
            get { return _iCodeType; }
            set { _iCodeType = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(bIsDtInvitePass, 1);
            _os.Write(bIsInvitedBefore, 2);
            _os.Write(iCodeType, 3);
        }


        /// <summary>
        /// Reads tags 1 to 3 into the same fields WriteTo wrote them from.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            bIsDtInvitePass = _is.Read(bIsDtInvitePass, 1, false);
            bIsInvitedBefore = _is.Read(bIsInvitedBefore, 2, false);
            iCodeType = _is.Read(iCodeType, 3, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

            _ds.Display(bIsDtInvitePass, "bIsDtInvitePass");
            _ds.Display(bIsInvitedBefore, "bIsInvitedBefore");
            _ds.Display(iCodeType, "iCodeType");
        }
    }

}
