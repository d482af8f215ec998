/*
 * Serializes a request holding user info, an app id and a wanted count under tags 0, 1 and 2, with
 * Display printing each field by name.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class MktMarginReq : ProtocolStruct 
    {
        private UserInfo stUserInfopri;
        private int iAppIdpri;
        private int iWantNumpri;
        
        public override void WriteTo(ProtocolEncodeStream es) 
        {
            ProtocolEncodeStream ps = new ProtocolEncodeStream(es);
            // stUserInfo has no initializer, so unless it is set, tag 0 is written from a null
            // reference.
            ps.Write(this.stUserInfo, 0);
            ps.Write(this.iAppId, 1);
            ps.Write(this.iWantNum, 2);
        }

        public override void ReadFrom(ProtocolDecodeStream _is) 
        {
            // User info is read with only its tag, while the two ints pass their current value,
            // zero on a new request.
            this.stUserInfo = _is.Read<UserInfo>(0, false);
            this.iAppId = _is.Read(this.iAppId, 1, false);
            this.iWantNum = _is.Read(this.iWantNum, 2, false);
        }

        public override void Display(StringBuilder _os, int _level) 
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display<UserInfo>(this.stUserInfo, "stUserInfo");
            _ds.Display(this.iAppId, "iAppId");
            _ds.Display(this.iWantNum, "iWantNum");
        }

        public UserInfo stUserInfo { get => stUserInfopri; set => stUserInfopri = value; }
        public int iAppId { get => iAppIdpri; set => iAppIdpri = value; }
        public int iWantNum { get => iWantNumpri; set => iWantNumpri = value; }
    }
}
