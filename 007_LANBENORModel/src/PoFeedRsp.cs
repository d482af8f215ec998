/*
 * Holds the server's answer to a feed post: the assigned feed id and the client feed id. Both are
 * written and read at tags 1 and 2 and printed by Display.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    /// 提交Feed响应结构
    /// </summary>
    public  sealed class PoFeedRsp: ProtocolStruct
    {
        public PoFeedRsp()
        { 
        }
        /// <summary>
        /// Empty until filled from a response. Unlike the request, this struct numbers its tags
        /// from 1.
        /// </summary>
        private string _feedId = string.Empty;

        public string sFeedId
        {
            get { return _feedId; }
            set { _feedId = value; }
        }

        private string _clientFeedId = string.Empty;
        /// <summary>
        /// 客户端提交的唯一ID
        /// </summary>
        public string sClientFeedId
        {
            get { return _clientFeedId; }
            set { _clientFeedId = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            // Must match the tags 1 and 2 used in ReadFrom. Tag 0 is not used in this struct.
            _os.Write(sFeedId, 1);
            _os.Write(sClientFeedId, 2);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        { 
            sFeedId = _is.Read(sFeedId, 1, false);
            sClientFeedId = _is.Read(sClientFeedId, 2, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(sFeedId, "sFeedId");
            _ds.Display(sClientFeedId, "sClientFeedId");
        }
    }
}
