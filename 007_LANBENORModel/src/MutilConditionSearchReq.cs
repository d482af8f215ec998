/*
 * Sends a UserInfo and a string sAppId as a request, under tags 0 and 1. ReadFrom takes the
 * UserInfo from the stream by type and tag only, and reads the string with its current value
 * passed in. Display prints both in tag order.
 */
using System;
using System.Text;
using LANBENOR.Core.Protocol;
using LANBENOR.Model;

namespace LANBENOR.Model
{
    /// <summary>
    /// 请求
    /// </summary>
    public sealed class MutilConditionSearchReq : ProtocolStruct
    {
        private UserInfo m_tmpLANBENOR_stUserInfo = null;
        private String m_tmpLANBENOR_sAppId = string.Empty;

        public MutilConditionSearchReq()
        {
        }

        public UserInfo stUserInfo { get { return m_tmpLANBENOR_stUserInfo; } set { m_tmpLANBENOR_stUserInfo = value; } }
        public String sAppId { get { return m_tmpLANBENOR_sAppId; } set { m_tmpLANBENOR_sAppId = value; } }

        override public void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            // Tag 0 holds the UserInfo, which starts null; tag 1 holds sAppId, which starts empty.
            _os.Write(m_tmpLANBENOR_stUserInfo, 0);
            _os.Write(m_tmpLANBENOR_sAppId, 1);
        }

        override public void ReadFrom(ProtocolDecodeStream _is)
        {
            m_tmpLANBENOR_stUserInfo = _is.Read<UserInfo>(0, false);
            m_tmpLANBENOR_sAppId = _is.Read(m_tmpLANBENOR_sAppId, 1, false);
        }

        override public void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display<UserInfo>(m_tmpLANBENOR_stUserInfo, protocol_define.E(1628065617));
            _ds.Display(m_tmpLANBENOR_sAppId, protocol_define.E(1628065600));

        }
    }
}
