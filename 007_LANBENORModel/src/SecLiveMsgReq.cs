/*
 * Request record combining a UserInfo, a security code and a message id, serialized under tags 0,
 * 1 and 2 in that order.
 */
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class SecLiveMsgReq : ProtocolStruct
    {
        private UserInfo m_stUserInfo;
        private string m_sDtSecCode = string.Empty;
        /// <summary>
        /// Starts empty, so an unassigned id is encoded as an empty string rather than left out.
        /// </summary>
        private string m_sId = string.Empty;

        public UserInfo stUserInfo
        {
            get { return m_stUserInfo; }
            set { m_stUserInfo = value; }
        }

        public string sDtSecCode
        {
            get { return m_sDtSecCode; }
            set { m_sDtSecCode = value; }
        }

        public string sId
        {
            get { return m_sId; }
            set { m_sId = value; }
        }

        public override void WriteTo(ProtocolEncodeStream _os)
        {
            ProtocolEncodeStream _tmpos20526 = new ProtocolEncodeStream(_os);
            _tmpos20526.Write(this.m_stUserInfo, 0);
            _tmpos20526.Write(this.m_sDtSecCode, 1);
            _tmpos20526.Write(this.m_sId, 2);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // UserInfo is read by type and tag only, while the two strings pass their current
            // values into Read.
            this.m_stUserInfo = _is.Read<UserInfo>(0, false);
            this.m_sDtSecCode = _is.Read(this.m_sDtSecCode, 1, false);
            this.m_sId = _is.Read(this.m_sId, 2, false);
        }

        public override void Display(System.Text.StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds20527 = new ProtocolDisplayer(_os, _level);
            _ds20527.Display(this.m_stUserInfo, "stUserInfo");
            _ds20527.Display(this.m_sDtSecCode, "sDtSecCode");
            _ds20527.Display(this.m_sId, "sId");
        }

    }
}
