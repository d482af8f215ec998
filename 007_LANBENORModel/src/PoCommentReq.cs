/*
 * Carries a request to post a comment on a feed, or a reply to another comment, and converts it to
 * and from the tagged protocol stream. Each property maps to one numeric tag, 0 through 9. WriteTo
 * emits the properties in tag order, ReadFrom reads the same tags back into them, and Display
 * prints them under their property names. All three methods must list the same fields with the
 * same tags, so a new field needs a fresh tag in each of them.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    /// 发表评论结构，FeedType参数（0-理财圈，1-资金博弈,2带单聊天）
    ///CommentId=0表示新增对Feed的评论，当CommentId!=0时表示回复用户的评论
    /// </summary>
    public sealed class PoCommentReq : ProtocolStruct
    {
        public PoCommentReq()
        {
        }
        /// <summary>
        /// Starts null, as do the other nested structs here, while the string fields start empty.
        /// </summary>
        private UserInfo _userInfo;
        /// <summary>
        /// 评论用户
        /// </summary>
        public UserInfo stUserInfo
        {
            get { return _userInfo; }
            set { _userInfo = value; }
        }

        private string _feedId = string.Empty;
        /// <summary>
        /// feedid 被评论的圈子话题，观点，资金流ID
        /// </summary>
        public string sFeedId
        {
            get { return _feedId; }
            set { _feedId = value; }
        }

        private string _content = string.Empty;
        /// <summary>
        /// 评论的内容
        /// </summary>
        public string sContent
        {
            get { return _content; }
            set { _content = value; }
        }

        private ReplyCommentInfo _replyComment;
        /// <summary>
        /// 被回复评论的用户userinfo，如果此字段设置，则表示该评论是回复某人而不是直接发表在FEED上
        /// </summary>
        public ReplyCommentInfo stReplyComment
        {
            get { return _replyComment; }
            set { _replyComment = value; }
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

        private string _commentNickName = string.Empty;
        /// <summary>
        /// 评论者用户昵称，因为有comment cache数据库，为提高效率不再每次都去查询该信息
        /// </summary>
        public string sCommentNickName
        {
            get { return _commentNickName; }
            set { _commentNickName = value; }
        }

        /// <summary>
        /// PoCommentRsp carries a field of the same name at its tag 2, so a caller can pair a
        /// response with the request that produced it.
        /// </summary>
        private string _clientCommentId = string.Empty;
        /// <summary>
        /// 客户端临时ID，唯一标识对一条评论所做的重发操作，确保重发评论不会生成两条数据库记录
        /// </summary>
        public string sClientCommentId
        {
            get { return _clientCommentId; }
            set { _clientCommentId = value; }
        }

        /// <summary>
        /// Defaults to 1, so a request whose type is never set goes out as type 1, not 0.
        /// </summary>
        private int _feedType = 1;
        /// <summary>
        /// feed类型 0-理财圈，1-资金博弈
        /// </summary>
		public int eFeedType
		{
			get { return _feedType; }
			set { _feedType = value; }
		}

        private string _commentId = string.Empty;
        /// <summary>
        /// comment's comment id
        /// </summary>
        public string sCommentId
        {
            get { return _commentId; }
            set { _commentId = value; }
        }

        private int _feedSourceType;
        /// <summary>
        /// 评论源类型，0-用户，1-模拟器
        /// </summary>
        public int eFeedSourceType
        {
            get { return _feedSourceType; }
            set { _feedSourceType = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            // Writes go through a new stream built over es rather than through es directly. The
            // tags below follow the order in which the properties are declared.
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(stUserInfo, 0);
            _os.Write(sFeedId, 1);
            _os.Write(sContent, 2);
            _os.Write(stReplyComment, 3);
            _os.Write(stAccountTicket, 4);
            _os.Write(sCommentNickName, 5);
            _os.Write(sClientCommentId, 6);
            _os.Write(eFeedType, 7);
            _os.Write(sCommentId, 8);
            _os.Write(eFeedSourceType, 9);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Nested structs are read with the generic Read<T> by tag alone. Strings and ints pass
            // their current property value into the call and assign the result back. Every field
            // here passes false as the last argument.
            stUserInfo = _is.Read<UserInfo>(0, false);
            sFeedId = _is.Read(sFeedId, 1, false);
            sContent = _is.Read(sContent, 2, false);
            stReplyComment = _is.Read<ReplyCommentInfo>(3, false);
            stAccountTicket = _is.Read<AccountTicket>(4, false);
            sCommentNickName = _is.Read(sCommentNickName, 5, false);
            sClientCommentId = _is.Read(sClientCommentId, 6, false);
            eFeedType = _is.Read(eFeedType, 7, false);
            sCommentId = _is.Read(sCommentId, 8, false);
            eFeedSourceType = _is.Read(eFeedSourceType, 9, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            // Prints in the same order as WriteTo, so a dump lines up with the order on the wire.
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(stUserInfo, "stUserInfo");
            _ds.Display(sFeedId, "sFeedId");
            _ds.Display(sContent, "sContent");
            _ds.Display(stReplyComment, "stReplyComment");
            _ds.Display(stAccountTicket, "stAccountTicket");
            _ds.Display(sCommentNickName, "sCommentNickName");
            _ds.Display(sClientCommentId, "sClientCommentId");
            _ds.Display(eFeedType, "eFeedType");
            _ds.Display(sCommentId, "sCommentId");
            _ds.Display(eFeedSourceType, "eFeedSourceType");
        }
    }
}
