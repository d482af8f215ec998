/*
 * Request wrapping only a nested UserInfo under tag 0, encoded by WriteTo, decoded by ReadFrom and
 * printed by Display.
 */
using System.Text;
using System.Xml.Serialization;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class ReportUserInfoReq : ProtocolStruct
    {
        public ReportUserInfoReq() { }
        #region 协议属性
        private UserInfo m_stUserInfo;
        public UserInfo stUserInfo
        {
            get { return m_stUserInfo; }
            set { m_stUserInfo = value; }
        }

        #endregion

        #region 协议编解码接口实现
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(stUserInfo, 0);
        }

        /// <summary>
        /// The UserInfo comes from Read&lt;UserInfo&gt; with tag 0 and false, without the current
        /// value, and replaces whatever stUserInfo held before.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.stUserInfo = _is.Read<UserInfo>(0, false);
        }


        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.stUserInfo, "stUserInfo");
        }

        #endregion
    }
}
