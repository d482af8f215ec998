/*
 * Carries a request to post a message in a chat room. It names the sender, the ticket, the room,
 * the message kind, the content, any message being replied to and the speaker's role code. Its
 * seven properties take tags 0 to 6: WriteTo emits them in that order, ReadFrom reads the same
 * tags, and Display prints them by name. Unlike the feed and comment requests, the account ticket
 * sits at tag 1, right after the user.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    /// 发表技术聊天室消息请求结构
    /// </summary>
    public sealed class PoMsgReq : ProtocolStruct
    {
        public PoMsgReq()
        {
        }

        private UserInfo _userInfo;
        /// <summary>
        /// 发消息用户
        /// </summary>
        public UserInfo stUserInfo
        {
            get { return _userInfo; }
            set { _userInfo = value; }
        }

        private AccountTicket _accountTicket;
        /// <summary>
        /// 客户端账户cookie
        /// </summary>
        public AccountTicket stAccountTicket
        {
            get { return _accountTicket; }
            set { _accountTicket = value; }
        }

        private string _roomId = string.Empty;
        /// <summary>
        /// 聊天室ID
        /// </summary>
        public string sRoomId
        {
            get { return _roomId; }
            set { _roomId = value; }
        }

        /// <summary>
        /// Starts at 0, which is none of the listed kinds 1 to 3, so an unset message goes out with
        /// a kind outside that list.
        /// </summary>
        private int _msgType;
        /// <summary>
        /// 语音、视频、文本 1-text 2-voice 3-video
        /// </summary>
        public int iMsgType
        {
            get { return _msgType; }
            set { _msgType = value; }
        }

        private string _content = string.Empty;
        /// <summary>
        /// 消息的文字或语音视频网页文件下载URL地址
        /// </summary>
        public string sContent
        {
            get { return _content; }
            set { _content = value; }
        }

        /// <summary>
        /// Sent at tag 5 even when empty.
        /// </summary>
        private string _replyMsgId = string.Empty;
        /// <summary>
        /// 被回复消息的MessageId
        /// </summary>
        public string sReplyMsgId
        {
            get { return _replyMsgId; }
            set { _replyMsgId = value; }
        }

        /// <summary>
        /// The two-digit code works as follows. For 13, tens digit 1 is a live-account user and
        /// units digit 3 is a senior analyst. For 50, tens digit 5 is a system message and units
        /// digit 0 is ordinary speech. The code is a plain int here, and nothing in this class
        /// splits or checks it.
        /// </summary>
        private int _pubType;
        /// <summary>
        /// 发言者身份两位数 十位数 1-实盘用户 2-模拟用户 3-诱单 4-心灵导师 5-系统消息 6-策略师  个位 0-普通发言 1-有礼服务员  2-分析师 3-高级分析师 4-首席分析师 5-策略师又称-操盘手
        /// </summary>
        public int iPubType
        {
            get { return _pubType; }
            set { _pubType = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(stUserInfo, 0);
            _os.Write(stAccountTicket, 1);
            _os.Write(sRoomId, 2);
            _os.Write(iMsgType, 3);
            _os.Write(sContent, 4);
            _os.Write(sReplyMsgId, 5);
            _os.Write(iPubType, 6);
        }

        /// <summary>
        /// Nested structs come back through the generic Read&lt;T&gt; by tag, while strings and
        /// ints pass their current value. All of them pass false as the last argument.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            stUserInfo = _is.Read<UserInfo>(0, false);
            stAccountTicket = _is.Read<AccountTicket>(1, false);
            sRoomId = _is.Read(sRoomId, 2, false);
            iMsgType = _is.Read(iMsgType, 3, false);
            sContent = _is.Read(sContent, 4, false);
            sReplyMsgId = _is.Read(sReplyMsgId, 5, false);
            iPubType = _is.Read(iPubType, 6, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(stUserInfo, "stUserInfo");
            _ds.Display(stAccountTicket, "stAccountTicket");
            _ds.Display(sRoomId, "sRoomId");
            _ds.Display(iMsgType, "iMsgType");
            _ds.Display(sContent, "sContent");
            _ds.Display(sReplyMsgId, "sReplyMsgId");
            _ds.Display(iPubType, "iPubType");
        }
    }
}
