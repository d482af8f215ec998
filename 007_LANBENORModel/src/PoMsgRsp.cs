/*
 * Holds the reply to a chat message post: a single message id, written and read at tag 0 and
 * printed by Display.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    /// 发表意见响应结构
    /// </summary>
    public sealed class PoMsgRsp: ProtocolStruct
    {
        public PoMsgRsp()
        { 
        }
        /// <summary>
        /// Empty until read from a response.
        /// </summary>
        private string _msgId = string.Empty;
        /// <summary>
        /// 对消息的唯一操作序号,发送者对自己所发的文字语音等消息视频，且不需要后台格式化，只需要返回即可,
        /// </summary>
        public string sMsgId
        {
            get { return _msgId; }
            set { _msgId = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            // This response starts at tag 0, unlike the comment and feed responses, which start at
            // 1.
            _os.Write(sMsgId, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        { 
            sMsgId = _is.Read(sMsgId, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(sMsgId, "sMsgId");
        }
    }
}
