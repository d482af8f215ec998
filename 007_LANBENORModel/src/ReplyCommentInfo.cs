/*
 * Holds a reply comment's id string, the replying account's id and a nickname, encoding them under
 * tags 0 to 2 and reading them back under the same tags. Display prints the three values with
 * their property names.
 */
using System.Text;
using System.Xml.Serialization;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class ReplyCommentInfo : ProtocolStruct
    {
        public ReplyCommentInfo() { }
        #region 协议属性
        private string m_sReplyCommentId = string.Empty;
        public string sReplyCommentId
        {
            get { return m_sReplyCommentId; }
            set { m_sReplyCommentId = value; }
        }

        /// <summary>
        /// The account id is a long in memory but passes through WriteUInt32 and ReadUInt32 on the
        /// wire, the same pair on both sides, unlike the plain Write and Read used for the other
        /// two fields.
        /// </summary>
        private long m_iReplyAccountId;
        public long iReplyAccountId
        {
            get { return m_iReplyAccountId; }
            set { m_iReplyAccountId = value; }
        }

        private string m_sReplyNickName = string.Empty;
        public string sReplyNickName
        {
            get { return m_sReplyNickName; }
            set { m_sReplyNickName = value; }
        }

        #endregion

        #region 协议编解码接口实现
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(sReplyCommentId, 0);
            _os.WriteUInt32(iReplyAccountId, 1);
            _os.Write(sReplyNickName, 2);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.sReplyCommentId = _is.Read(this.sReplyCommentId, 0, false);
            this.iReplyAccountId = _is.ReadUInt32(this.iReplyAccountId, 1, false);
            this.sReplyNickName = _is.Read(this.sReplyNickName, 2, false);
        }


        /// <summary>
        /// Display is given the long property itself, not a UInt32 form of it.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.sReplyCommentId, "sReplyCommentId");
            _ds.Display(this.iReplyAccountId, "iReplyAccountId");
            _ds.Display(this.sReplyNickName, "sReplyNickName");
        }

        #endregion
    }
}
