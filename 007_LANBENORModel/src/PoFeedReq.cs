/*
 * Carries a request to publish a feed, such as a topic, a record or a fund-flow post, and converts
 * it to and from the tagged protocol stream. Its twelve properties take tags 0 through 11 in
 * declaration order. WriteTo emits them, ReadFrom fills them back from the same tags, and Display
 * prints them under their names. PoFeedQueueData nests a whole instance at its tag 0, and
 * PoFeedRsp returns a feed id together with the client feed id.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    /// 提交feed请求结构
    ///  提交feed请求报文体（圈子话题feed，观点feed，资金博弈feed)
    /// </summary>
    public sealed class PoFeedReq : ProtocolStruct
    {
        public PoFeedReq()
        {
        }

        private UserInfo _userInfo;
        /// <summary>
        /// 用户结构
        /// </summary>
        public UserInfo stUserInfo
        {
            get { return _userInfo; }
            set { _userInfo = value; }
        }

        private string _title = string.Empty;
        /// <summary>
        /// Feed标题
        /// </summary>
        public string sTitle
        {
            get { return _title; }
            set { _title = value; }
        }

        private string _content = string.Empty;
        /// <summary>
        /// Feed内容文本,持仓、历史战绩单没有内容
        /// </summary>
        public string sContent
        {
            get { return _content; }
            set { _content = value; }
        }

        private AccountTicket _accountTicket;
        /// <summary>
        /// 客户端账户ticket信息
        /// </summary>
        public AccountTicket stAccountTicket
        {
            get { return _accountTicket; }
            set { _accountTicket = value; }
        }

        /// <summary>
        /// Starts null, not empty. Nothing in this class enforces the one-security limit for type 6
        /// described in the summary.
        /// </summary>
        private List<SecCodeName> _relateSec;
        /// <summary>
        /// 关联的证券代码列表，当feedtype=6，资金博弈feed时，此列表只能有一只证券
        /// </summary>
        public List<SecCodeName> vRelateSec
        {
            get { return _relateSec; }
            set { _relateSec = value; }
        }

        /// <summary>
        /// Defaults to 1, the recommended-topic type in the list below, so a request that never
        /// sets it goes out as that type.
        /// </summary>
        private int _type = 1;
        /// <summary>
        /// 
        ///       feed类型，0-理财圈证券池话题feed,1-理财圈推荐话题，2-理财圈仓位话题，3-理财圈战绩话题，4-资金博弈战绩话题，5-资金博弈爆仓话题，6-资金博弈资金流feed 7-资金博弈持仓feed             
        /// </summary>

        public int eType
        {
            get { return _type; }
            set { _type = value; }
        }

        /// <summary>
        /// Defaults to 0, the neutral value.
        /// </summary>
        private int _attiType;
        /// <summary>
        /// 
        ///       feed 类型，0-中性，1-bull, 2-bear
        /// 
        /// </summary>
        public int eAttiType
        {
            get { return _attiType; }
            set { _attiType = value; }
        }

        private string _description = string.Empty;
        /// <summary>
        /// 资金博弈的一些描述信息。比如战绩单的 （通过定投，跟*个人， 本轮已定投全部期数等信息） 备注人对自己评价
        /// </summary>
        public string sDescription
        {
            get { return _description; }
            set { _description = value; }
        }

        /// <summary>
        /// PoFeedRsp carries a field of the same name at its tag 2, letting a response be paired
        /// with this request.
        /// </summary>
        private string _clientFeedId = string.Empty;
        /// <summary>
        /// 客户端临时ID，唯一标识对一条Feed所做的重发操作，确保重发Feed不会生成两条数据库记录
        /// </summary>
        public string sClientFeedId
        {
            get { return _clientFeedId; }
            set { _clientFeedId = value; }
        }

        /// <summary>
        /// Serialized at tag 9 like every other field, so any value set on the client side still
        /// travels on the wire.
        /// </summary>
        private string _feedId = string.Empty;
        /// <summary>
        /// 无须客户端填写，仅限后台用
        /// </summary>
        public string sFeedId
        {
            get { return _feedId; }
            set { _feedId = value; }
        }

        /// <summary>
        /// Defaults to -1, which the summary below reads as scheduled publishing. A request left at
        /// the default is therefore scheduled, and only an explicit 0 marks it for immediate
        /// publishing.
        /// </summary>
        private int _pubTime = -1;
        /// <summary>
        /// 发布时间 -1-表示定时发布，0－及时发布，其它-定时发布===应用-1-表示资金流定时发布，0-表示消息无须定时任何时间都立即发布 
        /// </summary>
        public int iPubTime
        {
            get { return _pubTime; }
            set { _pubTime = value; }
        }

        private int _feedSourceType;
        /// <summary>
        /// feed源类型，0-用户，1-模拟器
        /// </summary>
        public int eFeedSourceType
        {
            get { return _feedSourceType; }
            set { _feedSourceType = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            // Tags 0 to 11 follow declaration order. The related-securities list at tag 4 is
            // written as a list, whatever it holds.
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(stUserInfo, 0);
            _os.Write(sTitle, 1);
            _os.Write(sContent, 2);
            _os.Write(stAccountTicket, 3);
            _os.Write(vRelateSec, 4);
            _os.Write(eType, 5);
            _os.Write(eAttiType, 6);
            _os.Write(sDescription, 7);
            _os.Write(sClientFeedId, 8);
            _os.Write(sFeedId, 9);
            _os.Write(iPubTime, 10);
            _os.Write(eFeedSourceType, 11);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            stUserInfo = _is.Read<UserInfo>(0, false);
            sTitle = _is.Read(sTitle, 1, false);
            sContent = _is.Read(sContent, 2, false);
            stAccountTicket = _is.Read<AccountTicket>(3, false);
            // The list is read by passing its current value, which is null on a fresh instance.
            vRelateSec = _is.Read(vRelateSec, 4, false);
            eType = _is.Read(eType, 5, false);
            eAttiType = _is.Read(eAttiType, 6, false);
            sDescription = _is.Read(sDescription, 7, false);
            sClientFeedId = _is.Read(sClientFeedId, 8, false);
            sFeedId = _is.Read(sFeedId, 9, false);
            iPubTime = _is.Read(iPubTime, 10, false);
            eFeedSourceType = _is.Read(eFeedSourceType, 11, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            // Uses the same field order as WriteTo.
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(stUserInfo, "stUserInfo");
            _ds.Display(sTitle, "sTitle");
            _ds.Display(sContent, "sContent");
            _ds.Display(stAccountTicket, "stAccountTicket");
            _ds.Display(vRelateSec, "vRelateSec");
            _ds.Display(eType, "eType");
            _ds.Display(eAttiType, "eAttiType");
            _ds.Display(sDescription, "sDescription");
            _ds.Display(sClientFeedId, "sClientFeedId");
            _ds.Display(sFeedId, "sFeedId");
            _ds.Display(iPubTime, "iPubTime");
            _ds.Display(eFeedSourceType, "eFeedSourceType");
        }
    }
}
