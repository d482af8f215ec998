/*
 * Request holding two nested structs, a UserInfo under tag 0 and a RecomItem under tag 1, which
 * WriteTo encodes, ReadFrom decodes and Display prints in that order.
 */
using System.Text;
using System.Xml.Serialization;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class ReportReadReq : ProtocolStruct
    {
        public ReportReadReq() { }
        #region 协议属性
        private UserInfo m_stUserInfo;
        public UserInfo stUserInfo
        {
            get { return m_stUserInfo; }
            set { m_stUserInfo = value; }
        }

        /// <summary>
        /// Both nested properties start null; ReadFrom calls Read&lt;T&gt; with only the tag and
        /// the false flag and assigns the result, so the prior object is not passed in.
        /// </summary>
        private RecomItem m_stRecomItem;
        public RecomItem stRecomItem
        {
            get { return m_stRecomItem; }
            set { m_stRecomItem = value; }
        }

        #endregion

        #region 协议编解码接口实现
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(stUserInfo, 0);
            _os.Write(stRecomItem, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.stUserInfo = _is.Read<UserInfo>(0, false);
            this.stRecomItem = _is.Read<RecomItem>(1, false);
        }


        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.stUserInfo, "stUserInfo");
            _ds.Display(this.stRecomItem, "stRecomItem");
        }

        #endregion
    }
}
