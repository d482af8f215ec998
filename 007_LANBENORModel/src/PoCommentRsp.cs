/*
 * Holds the server's answer to a comment post: the new comment id and the client id sent with the
 * request. Both are written and read at tags 1 and 2 and printed by Display.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    /// 发表评论响应结构
    /// </summary>
    public  sealed class PoCommentRsp: ProtocolStruct
    {
        public PoCommentRsp()
        { 
        }
        /// <summary>
        /// Empty until the server fills it or a response is read.
        /// </summary>
        private string _commentId = string.Empty;
        /// <summary>
        /// 评论ID，由后台生成,并写数据库
        /// </summary>

        public string sCommentId
        {
            get { return _commentId; }
            set { _commentId = value; }
        }

        private string _clientCommentId = string.Empty;
        /// <summary>
        /// 客户端提交的唯一ID
        /// </summary>
        public string sClientCommentId
        {
            get { return _clientCommentId; }
            set { _clientCommentId = value; }
        }



        public override void WriteTo(ProtocolEncodeStream es)
        {
            // Tags here start at 1, not 0, so any reader must look for these fields at tags 1 and
            // 2, as ReadFrom below does.
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(sCommentId, 1);
            _os.Write(sClientCommentId, 2);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            sCommentId = _is.Read(sCommentId, 1, false);
            sClientCommentId = _is.Read(sClientCommentId, 2, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(sCommentId, "sCommentId");
            _ds.Display(sClientCommentId, "sClientCommentId");
        }
    }
}
