/*
 * Request carrying a nested UserInfo and three strings, a video key, a play channel and a client
 * type, under tags 0 to 3. It has no AccountTicket, unlike several sibling requests, so tag 1
 * holds the video key here. WriteTo and ReadFrom share the tag order and Display prints all four
 * by name.
 */
using System.Text;
using System.Xml.Serialization;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class ReportPlayReq : ProtocolStruct
    {
        public ReportPlayReq() { }
        #region 协议属性
        private UserInfo m_stUserInfo;
        public UserInfo stUserInfo
        {
            get { return m_stUserInfo; }
            set { m_stUserInfo = value; }
        }

        /// <summary>
        /// The three string properties start as string.Empty, so any left unset are encoded as
        /// empty strings.
        /// </summary>
        private string m_sVideoKey = string.Empty;
        public string sVideoKey
        {
            get { return m_sVideoKey; }
            set { m_sVideoKey = value; }
        }

        private string m_sPlayChannel = string.Empty;
        public string sPlayChannel
        {
            get { return m_sPlayChannel; }
            set { m_sPlayChannel = value; }
        }

        private string m_sClientType = string.Empty;
        public string sClientType
        {
            get { return m_sClientType; }
            set { m_sClientType = value; }
        }

        #endregion

        #region 协议编解码接口实现
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(stUserInfo, 0);
            _os.Write(sVideoKey, 1);
            _os.Write(sPlayChannel, 2);
            _os.Write(sClientType, 3);
        }

        /// <summary>
        /// Only stUserInfo is read without a current value; each string Read is given the
        /// property's present value and its tag.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.stUserInfo = _is.Read<UserInfo>(0, false);
            this.sVideoKey = _is.Read(this.sVideoKey, 1, false);
            this.sPlayChannel = _is.Read(this.sPlayChannel, 2, false);
            this.sClientType = _is.Read(this.sClientType, 3, false);
        }


        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.stUserInfo, "stUserInfo");
            _ds.Display(this.sVideoKey, "sVideoKey");
            _ds.Display(this.sPlayChannel, "sPlayChannel");
            _ds.Display(this.sClientType, "sClientType");
        }

        #endregion
    }
}
