/*
 * Request and response message types for user queries: points, relations, sessions, pay and point
 * history, privileges and user lists. Each class derives from ProtocolStruct and keeps its data in
 * private fields behind plain get/set properties that do no checking. WriteTo wraps the given
 * encode stream and writes every field under a fixed integer tag. ReadFrom reads the same tags
 * back into the properties, and Display prints each field by name through a ProtocolDisplayer.
 * Within each class, the tag a field is written with must be the tag it is read with.
 */
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
    /// <summary>
    /// Query for one account's point summary. It carries the caller's user info and account ticket
    /// in tags 0 and 1 and the queried account ID in tag 2.
    /// </summary>
    public sealed class GetUserPointInfoReq : LANBENOR.Core.Protocol.ProtocolStruct
    {
        /// <summary>
        /// 用户信息
        /// </summary>
        private UserInfo m_stUserInfo;
        /// <summary>
        /// 账户信息
        /// </summary>
        private AccountTicket m_stAccountTicket;
        /// <summary>
        /// 查询账号ID
        /// </summary>
        private long m_iQueryAccountId;
        /// <summary>
        /// 用户信息
        /// </summary>
        public UserInfo stUserInfo
        {
            get { return m_stUserInfo; }
            set { m_stUserInfo = value; }
        }
        /// <summary>
        /// 账户信息
        /// </summary>
        public AccountTicket stAccountTicket
        {
            get { return m_stAccountTicket; }
            set { m_stAccountTicket = value; }
        }
        /// <summary>
        /// 查询账号ID
        /// </summary>
        public long iQueryAccountId
        {
            get { return m_iQueryAccountId; }
            set { m_iQueryAccountId = value; }
        }
        public override void WriteTo(LANBENOR.Core.Protocol.ProtocolEncodeStream es)
        {
            // A fresh ProtocolEncodeStream is built around the caller's stream and the fields are
            // written through it, so the caller only passes its own stream in.
            LANBENOR.Core.Protocol.ProtocolEncodeStream _os = new LANBENOR.Core.Protocol.ProtocolEncodeStream(es);
            _os.Write(stUserInfo, 0);
            _os.Write(stAccountTicket, 1);
            // The account ID is held as a long but goes through WriteUInt32 here and ReadUInt32 in
            // ReadFrom. The two calls must change together, or tag 2 is encoded one way and
            // decoded another.
            _os.WriteUInt32(iQueryAccountId, 2);
        }
        public override void ReadFrom(LANBENOR.Core.Protocol.ProtocolDecodeStream _is)
        {
            // Nested structs use the generic Read<T> with only a tag, so the existing UserInfo
            // object is not passed in. Each call assigns a new result to the property, replacing
            // whatever it held.
            stUserInfo = _is.Read<UserInfo>(0, false);
            stAccountTicket = _is.Read<AccountTicket>(1, false);
            // Unlike the struct reads above, this call takes the property's current value as its
            // first argument, and its result is assigned back to the property.
            iQueryAccountId = _is.ReadUInt32(iQueryAccountId, 2, false);
        }
        public override void Display(System.Text.StringBuilder _os, int _level)
        {
            // The labels are string literals, so renaming a property does not change what Display
            // prints for it; update the literal alongside.
            LANBENOR.Core.Protocol.ProtocolDisplayer _ds = new LANBENOR.Core.Protocol.ProtocolDisplayer(_os, _level);
            _ds.Display<UserInfo>(stUserInfo, "stUserInfo");
            _ds.Display<AccountTicket>(stAccountTicket, "stAccountTicket");
            _ds.Display(iQueryAccountId, "iQueryAccountId");
        }
    }
    /// <summary>
    /// Point summary reply: total and daily points, tasks left, privilege list, points per
    /// privilege, invite counts, a web return code, VIP course IDs and membership end date and days
    /// left. Twelve fields are carried under tags 0 to 11.
    /// </summary>
    public sealed class GetUserPointInfoRsp : LANBENOR.Core.Protocol.ProtocolStruct
    {
        /// <summary>
        /// 账号累计积分
        /// </summary>
        private int m_iAccuPoints;
        /// <summary>
        /// 今日已赚取积分
        /// </summary>
        private int m_iGetPointsDaily;
        /// <summary>
        /// 今日剩余任务数
        /// </summary>
        private int m_iLeftTaskNum;
        /// <summary>
        /// 积分权益及奖励
        /// </summary>
        private System.Collections.Generic.List<AccuPointPriviInfo> m_vPrivi;
        /// <summary>
        /// 不同权益对应的积分数
        /// </summary>
        private System.Collections.Generic.Dictionary<int, int> m_mPriviPoints;
        /// <summary>
        /// 累计邀请的用户数
        /// </summary>
        private int m_iInviteUserNum;
        /// <summary>
        /// 累计邀请用户获得的积分
        /// </summary>
        private int m_iInviteGetPoints;
        /// <summary>
        /// WEB返回码
        /// </summary>
        private int m_iWebRetCode;
        /// <summary>
        /// 账号拥有的VIP课程ID列表
        /// </summary>
        private System.Collections.Generic.List<string> m_vYXTCourseId;
        /// <summary>
        /// 会员到期日
        /// </summary>
        private string m_sMemberEndDay = string.Empty;
        /// <summary>
        /// 会员剩余天数
        /// </summary>
        private int m_iMemberLeftDays = -1;

        /// <summary>
        /// The invite code is written under tag 0, ahead of iAccuPoints. That is why every other
        /// field in this class sits one tag above its position in the documented field list.
        /// </summary>
        private string m_sInviteCode = string.Empty;

        /// <summary>
        /// Plain accessor with no validation; null may be stored and is then handed to the encoder
        /// as is.
        /// </summary>
        public string sInviteCode
        {
            get { return m_sInviteCode; }
            set { m_sInviteCode = value; }
        }

        /// <summary>
        /// 账号累计积分
        /// </summary>
        public int iAccuPoints
        {
            get { return m_iAccuPoints; }
            set { m_iAccuPoints = value; }
        }
        /// <summary>
        /// 今日已赚取积分
        /// </summary>
        public int iGetPointsDaily
        {
            get { return m_iGetPointsDaily; }
            set { m_iGetPointsDaily = value; }
        }
        /// <summary>
        /// 今日剩余任务数
        /// </summary>
        public int iLeftTaskNum
        {
            get { return m_iLeftTaskNum; }
            set { m_iLeftTaskNum = value; }
        }
        /// <summary>
        /// 积分权益及奖励
        /// </summary>
        public System.Collections.Generic.List<AccuPointPriviInfo> vPrivi
        {
            get { return m_vPrivi; }
            set { m_vPrivi = value; }
        }
        /// <summary>
        /// 不同权益对应的积分数
        /// </summary>
        public System.Collections.Generic.Dictionary<int, int> mPriviPoints
        {
            get { return m_mPriviPoints; }
            set { m_mPriviPoints = value; }
        }
        /// <summary>
        /// 累计邀请的用户数
        /// </summary>
        public int iInviteUserNum
        {
            get { return m_iInviteUserNum; }
            set { m_iInviteUserNum = value; }
        }
        /// <summary>
        /// 累计邀请用户获得的积分
        /// </summary>
        public int iInviteGetPoints
        {
            get { return m_iInviteGetPoints; }
            set { m_iInviteGetPoints = value; }
        }
        /// <summary>
        /// WEB返回码
        /// </summary>
        public int iWebRetCode
        {
            get { return m_iWebRetCode; }
            set { m_iWebRetCode = value; }
        }
        /// <summary>
        /// 账号拥有的VIP课程ID列表
        /// </summary>
        public System.Collections.Generic.List<string> vYXTCourseId
        {
            get { return m_vYXTCourseId; }
            set { m_vYXTCourseId = value; }
        }
        /// <summary>
        /// 会员到期日
        /// </summary>
        public string sMemberEndDay
        {
            get { return m_sMemberEndDay; }
            set { m_sMemberEndDay = value; }
        }
        /// <summary>
        /// 会员剩余天数
        /// </summary>
        public int iMemberLeftDays
        {
            get { return m_iMemberLeftDays; }
            set { m_iMemberLeftDays = value; }
        }

        public override void WriteTo(LANBENOR.Core.Protocol.ProtocolEncodeStream es)
        {
            LANBENOR.Core.Protocol.ProtocolEncodeStream _os = new LANBENOR.Core.Protocol.ProtocolEncodeStream(es);
            // The write order follows the tag numbers 0 through 11, and ReadFrom uses the same
            // order. When adding a field, give it a new tag (12 onward) in WriteTo, ReadFrom and
            // Display together rather than renumbering existing ones.
            _os.Write(sInviteCode, 0);
            _os.Write(iAccuPoints, 1);
            _os.Write(iGetPointsDaily, 2);
            _os.Write(iLeftTaskNum, 3);
            // The list and dictionary are handed to the encoder as they are. If they were never
            // assigned, they are still null at this point, since the class gives them no initial
            // value.
            _os.Write(vPrivi, 4);
            _os.Write(mPriviPoints, 5);
            _os.Write(iInviteUserNum, 6);
            _os.Write(iInviteGetPoints, 7);
            _os.Write(iWebRetCode, 8);
            _os.Write(vYXTCourseId, 9);
            _os.Write(sMemberEndDay, 10);
            _os.Write(iMemberLeftDays, 11);
        }
        public override void ReadFrom(LANBENOR.Core.Protocol.ProtocolDecodeStream _is)
        {
            // Each scalar read passes the property's current value in and stores the result back.
            // A freshly built instance therefore passes string.Empty for the strings, 0 for most
            // ints and -1 for iMemberLeftDays.
            sInviteCode = _is.Read(sInviteCode, 0, false);
            iAccuPoints = _is.Read(iAccuPoints, 1, false);
            iGetPointsDaily = _is.Read(iGetPointsDaily, 2, false);
            iLeftTaskNum = _is.Read(iLeftTaskNum, 3, false);
            // vPrivi and mPriviPoints use the non-generic Read call, passing the current
            // collection, which is null on a new instance. GetUserRelationRsp below spells out the
            // dictionary types instead.
            vPrivi = _is.Read(vPrivi, 4, false);
            mPriviPoints = _is.Read(mPriviPoints, 5, false);
            iInviteUserNum = _is.Read(iInviteUserNum, 6, false);
            iInviteGetPoints = _is.Read(iInviteGetPoints, 7, false);
            iWebRetCode = _is.Read(iWebRetCode, 8, false);
            vYXTCourseId = _is.Read(vYXTCourseId, 9, false);
            sMemberEndDay = _is.Read(sMemberEndDay, 10, false);
            // m_iMemberLeftDays starts at -1 rather than 0, so -1 is the value handed to this read
            // on a new instance.
            iMemberLeftDays = _is.Read(iMemberLeftDays, 11, false);
        }
        public override void Display(System.Text.StringBuilder _os, int _level)
        {
            // Fields are displayed in the same order as their tags, starting with sInviteCode, so
            // the printed dump lines up with the encoded layout.
            LANBENOR.Core.Protocol.ProtocolDisplayer _ds = new LANBENOR.Core.Protocol.ProtocolDisplayer(_os, _level);
            _ds.Display(sInviteCode, "sInviteCode");
            _ds.Display(iAccuPoints, "iAccuPoints");
            _ds.Display(iGetPointsDaily, "iGetPointsDaily");
            _ds.Display(iLeftTaskNum, "iLeftTaskNum");
            _ds.Display(vPrivi, "vPrivi");
            _ds.Display(mPriviPoints, "mPriviPoints");
            _ds.Display(iInviteUserNum, "iInviteUserNum");
            _ds.Display(iInviteGetPoints, "iInviteGetPoints");
            _ds.Display(iWebRetCode, "iWebRetCode");
            _ds.Display(vYXTCourseId, "vYXTCourseId");
            _ds.Display(sMemberEndDay, "sMemberEndDay");
            _ds.Display(iMemberLeftDays, "iMemberLeftDays");
        }
    }
    /// <summary>
    /// Paged follow or fan relation query. It carries user info, the relation type, a page
    /// direction and a start ID, then the account ticket and another account ID. These are six
    /// fields under tags 0 to 5.
    /// </summary>
    public sealed class GetUserRelationReq : LANBENOR.Core.Protocol.ProtocolStruct
    {
        /// <summary>
        /// 用户信息
        /// </summary>
        private UserInfo m_stUserInfo;
        /// <summary>
        /// 传1获取关注列表关系,传2获取粉丝关系
        /// </summary>
        private int m_eFeedUserRelationType;
        /// <summary>
        /// 方向：0下一页，1上一页
        /// </summary>
        private int m_iDirection;
        /// <summary>
        /// 起始ID 第一页传空
        /// </summary>
        private string m_sStartId = string.Empty;
        /// <summary>
        /// 账户信息
        /// </summary>
        private AccountTicket m_stAccountTicket;
        /// <summary>
        /// 和指定用户之间的关系
        /// </summary>
        private long m_iOtherAccountId;
        /// <summary>
        /// 用户信息
        /// </summary>
        public UserInfo stUserInfo
        {
            get { return m_stUserInfo; }
            set { m_stUserInfo = value; }
        }
        /// <summary>
        /// 传1获取关注列表关系,传2获取粉丝关系
        /// </summary>
        public int eFeedUserRelationType
        {
            // The relation type is a plain int, not an enum, so any value can be stored. Only 1
            // and 2 are described for it.
            get { return m_eFeedUserRelationType; }
            set { m_eFeedUserRelationType = value; }
        }
        /// <summary>
        /// 方向：0下一页，1上一页
        /// </summary>
        public int iDirection
        {
            get { return m_iDirection; }
            set { m_iDirection = value; }
        }
        /// <summary>
        /// 起始ID 第一页传空
        /// </summary>
        public string sStartId
        {
            // For paging, the first request sends an empty start ID (the field's initial value).
            // Later requests can send the sNextStartId returned in GetUserRelationRsp.
            get { return m_sStartId; }
            set { m_sStartId = value; }
        }
        /// <summary>
        /// 账户信息
        /// </summary>
        public AccountTicket stAccountTicket
        {
            get { return m_stAccountTicket; }
            set { m_stAccountTicket = value; }
        }
        /// <summary>
        /// 和指定用户之间的关系
        /// </summary>
        public long iOtherAccountId
        {
            get { return m_iOtherAccountId; }
            set { m_iOtherAccountId = value; }
        }
        public override void WriteTo(LANBENOR.Core.Protocol.ProtocolEncodeStream es)
        {
            LANBENOR.Core.Protocol.ProtocolEncodeStream _os = new LANBENOR.Core.Protocol.ProtocolEncodeStream(es);
            _os.Write(stUserInfo, 0);
            _os.Write(eFeedUserRelationType, 1);
            _os.Write(iDirection, 2);
            _os.Write(sStartId, 3);
            _os.Write(stAccountTicket, 4);
            // As in GetUserPointInfoReq, this long is encoded with WriteUInt32 and decoded with
            // ReadUInt32 under tag 5. Both sides must be kept paired.
            _os.WriteUInt32(iOtherAccountId, 5);
        }
        public override void ReadFrom(LANBENOR.Core.Protocol.ProtocolDecodeStream _is)
        {
            // The account ticket is read under tag 4, after the scalar fields, matching its
            // position in WriteTo rather than its position next to stUserInfo.
            stUserInfo = _is.Read<UserInfo>(0, false);
            eFeedUserRelationType = _is.Read(eFeedUserRelationType, 1, false);
            iDirection = _is.Read(iDirection, 2, false);
            sStartId = _is.Read(sStartId, 3, false);
            stAccountTicket = _is.Read<AccountTicket>(4, false);
            iOtherAccountId = _is.ReadUInt32(iOtherAccountId, 5, false);
        }
        public override void Display(System.Text.StringBuilder _os, int _level)
        {
            LANBENOR.Core.Protocol.ProtocolDisplayer _ds = new LANBENOR.Core.Protocol.ProtocolDisplayer(_os, _level);
            _ds.Display<UserInfo>(stUserInfo, "stUserInfo");
            _ds.Display(eFeedUserRelationType, "eFeedUserRelationType");
            _ds.Display(iDirection, "iDirection");
            _ds.Display(sStartId, "sStartId");
            _ds.Display<AccountTicket>(stAccountTicket, "stAccountTicket");
            _ds.Display(iOtherAccountId, "iOtherAccountId");
        }
    }
    /// <summary>
    /// Reply to GetUserRelationReq. It carries the requested relation list, a relation code per
    /// key, a status code and the start ID for the next page.
    /// </summary>
    public sealed class GetUserRelationRsp : LANBENOR.Core.Protocol.ProtocolStruct
    {
        /// <summary>
        /// 返回请求的列表信息,如果eRelationType为1，返回的是关注列表，如果eRelationType为2，则返回的是粉丝列表
        /// </summary>
        private FeedUserRelation m_stFeedUserRelation;
        /// <summary>
        /// 与当前用户的关系, 0失败 1互相关注 2只是别人关注了我 3我关注过别人 4不存在关系
        /// </summary>
        private System.Collections.Generic.Dictionary<long, int> m_mRelation;
        /// <summary>
        /// 0成功 1未登陆 2其他错误
        /// </summary>
        private int m_iStatus;
        /// <summary>
        /// 下一次获取的起始位置
        /// </summary>
        private string m_sNextStartId = string.Empty;
        /// <summary>
        /// 返回请求的列表信息,如果eRelationType为1，返回的是关注列表，如果eRelationType为2，则返回的是粉丝列表
        /// </summary>
        public FeedUserRelation stFeedUserRelation
        {
            get { return m_stFeedUserRelation; }
            set { m_stFeedUserRelation = value; }
        }
        /// <summary>
        /// 与当前用户的关系, 0失败 1互相关注 2只是别人关注了我 3我关注过别人 4不存在关系
        /// </summary>
        public System.Collections.Generic.Dictionary<long, int> mRelation
        {
            // Values in this dictionary are the relation codes 0 to 4 described on the field. The
            // map is null until assigned or read.
            get { return m_mRelation; }
            set { m_mRelation = value; }
        }
        /// <summary>
        /// 0成功 1未登陆 2其他错误
        /// </summary>
        public int iStatus
        {
            get { return m_iStatus; }
            set { m_iStatus = value; }
        }
        /// <summary>
        /// 下一次获取的起始位置
        /// </summary>
        public string sNextStartId
        {
            get { return m_sNextStartId; }
            set { m_sNextStartId = value; }
        }
        public override void WriteTo(LANBENOR.Core.Protocol.ProtocolEncodeStream es)
        {
            LANBENOR.Core.Protocol.ProtocolEncodeStream _os = new LANBENOR.Core.Protocol.ProtocolEncodeStream(es);
            _os.Write(stFeedUserRelation, 0);
            _os.Write(mRelation, 1);
            _os.Write(iStatus, 2);
            _os.Write(sNextStartId, 3);
        }
        public override void ReadFrom(LANBENOR.Core.Protocol.ProtocolDecodeStream _is)
        {
            stFeedUserRelation = _is.Read<FeedUserRelation>(0, false);
            // This read names both dictionary type arguments explicitly and passes the current map
            // in. The decoded map replaces the property's value.
            mRelation = _is.Read<long, int>(mRelation, 1, false);
            iStatus = _is.Read(iStatus, 2, false);
            // The returned start ID is what a caller puts into sStartId of the next
            // GetUserRelationReq to continue paging.
            sNextStartId = _is.Read(sNextStartId, 3, false);
        }
        public override void Display(System.Text.StringBuilder _os, int _level)
        {
            LANBENOR.Core.Protocol.ProtocolDisplayer _ds = new LANBENOR.Core.Protocol.ProtocolDisplayer(_os, _level);
            _ds.Display<FeedUserRelation>(stFeedUserRelation, "stFeedUserRelation");
            _ds.Display<long, int>(mRelation, "mRelation");
            _ds.Display(iStatus, "iStatus");
            _ds.Display(sNextStartId, "sNextStartId");
        }
    }
    /// <summary>
    /// Session lookup request carrying a single string key under tag 0. The key starts as
    /// string.Empty.
    /// </summary>
    public sealed class GetUserSessionReq : LANBENOR.Core.Protocol.ProtocolStruct
    {
        private string m_sDtSessionKey = string.Empty;
        public string sDtSessionKey
        {
            get { return m_sDtSessionKey; }
            set { m_sDtSessionKey = value; }
        }
        public override void WriteTo(LANBENOR.Core.Protocol.ProtocolEncodeStream es)
        {
            LANBENOR.Core.Protocol.ProtocolEncodeStream _os = new LANBENOR.Core.Protocol.ProtocolEncodeStream(es);
            _os.Write(sDtSessionKey, 0);
        }
        public override void ReadFrom(LANBENOR.Core.Protocol.ProtocolDecodeStream _is)
        {
            // The key's current value is passed in and the decoded string is assigned back.
            sDtSessionKey = _is.Read(sDtSessionKey, 0, false);
        }
        public override void Display(System.Text.StringBuilder _os, int _level)
        {
            LANBENOR.Core.Protocol.ProtocolDisplayer _ds = new LANBENOR.Core.Protocol.ProtocolDisplayer(_os, _level);
            _ds.Display(sDtSessionKey, "sDtSessionKey");
        }
    }

    /// <summary>
    /// Session lookup reply holding one UserSession under tag 0.
    /// </summary>
    public sealed class GetUserSessionRsp : LANBENOR.Core.Protocol.ProtocolStruct
    {
        private UserSession m_stSession;
        public UserSession stSession
        {
            get { return m_stSession; }
            set { m_stSession = value; }
        }
        public override void WriteTo(LANBENOR.Core.Protocol.ProtocolEncodeStream es)
        {
            LANBENOR.Core.Protocol.ProtocolEncodeStream _os = new LANBENOR.Core.Protocol.ProtocolEncodeStream(es);
            _os.Write(stSession, 0);
        }
        public override void ReadFrom(LANBENOR.Core.Protocol.ProtocolDecodeStream _is)
        {
            // The session is read with Read<UserSession> and only a tag, so any existing stSession
            // object is replaced by the result.
            stSession = _is.Read<UserSession>(0, false);
        }
        public override void Display(System.Text.StringBuilder _os, int _level)
        {
            // The displayer is created and used in one expression, since only one field is
            // printed.
            new LANBENOR.Core.Protocol.ProtocolDisplayer(_os, _level).Display<UserSession>(stSession, "stSession");
        }
    }
    /// <summary>
    /// Value-added list request. Its only field is the user info under tag 0, with no account
    /// ticket.
    /// </summary>
    public sealed class GetValueAddedListReq : LANBENOR.Core.Protocol.ProtocolStruct
    {
        /// <summary>
        /// 用户信息
        /// </summary>
        private UserInfo m_stUserInfo;
        /// <summary>
        /// 用户信息
        /// </summary>
        public UserInfo stUserInfo
        {
            get { return m_stUserInfo; }
            set { m_stUserInfo = value; }
        }
        public override void WriteTo(LANBENOR.Core.Protocol.ProtocolEncodeStream es)
        {
            LANBENOR.Core.Protocol.ProtocolEncodeStream _os = new LANBENOR.Core.Protocol.ProtocolEncodeStream(es);
            _os.Write(stUserInfo, 0);
        }
        public override void ReadFrom(LANBENOR.Core.Protocol.ProtocolDecodeStream _is)
        {
            stUserInfo = _is.Read<UserInfo>(0, false);
        }
        public override void Display(System.Text.StringBuilder _os, int _level)
        {
            LANBENOR.Core.Protocol.ProtocolDisplayer _ds = new LANBENOR.Core.Protocol.ProtocolDisplayer(_os, _level);
            _ds.Display<UserInfo>(stUserInfo, "stUserInfo");
        }
    }

    /// <summary>
    /// One page of a user list: a total, the count returned this time, the list of OpenID strings
    /// and the OpenID to continue from. These are under tags 0 to 3.
    /// </summary>
    public sealed class GetUserListRsp : LANBENOR.Core.Protocol.ProtocolStruct
    {
        /// <summary>
        /// 总数
        /// </summary>
        private int m_iTotal;
        /// <summary>
        /// 本次返回的列表数
        /// </summary>
        private int m_iCount;
        /// <summary>
        /// 返回列表
        /// </summary>
        private System.Collections.Generic.List<string> m_vOpenID;
        /// <summary>
        /// 拉取列表的最后一个用户的OpenID
        /// </summary>
        private string m_sNextOpenID = string.Empty;
        /// <summary>
        /// 总数
        /// </summary>
        public int iTotal
        {
            get { return m_iTotal; }
            set { m_iTotal = value; }
        }
        /// <summary>
        /// 本次返回的列表数
        /// </summary>
        public int iCount
        {
            // iCount is a separate field from vOpenID, so nothing here ties it to the list's
            // actual Count. Both come from the decoded data.
            get { return m_iCount; }
            set { m_iCount = value; }
        }
        /// <summary>
        /// 返回列表
        /// </summary>
        public System.Collections.Generic.List<string> vOpenID
        {
            get { return m_vOpenID; }
            set { m_vOpenID = value; }
        }
        /// <summary>
        /// 拉取列表的最后一个用户的OpenID
        /// </summary>
        public string sNextOpenID
        {
            get { return m_sNextOpenID; }
            set { m_sNextOpenID = value; }
        }
        public override void WriteTo(LANBENOR.Core.Protocol.ProtocolEncodeStream es)
        {
            LANBENOR.Core.Protocol.ProtocolEncodeStream _os = new LANBENOR.Core.Protocol.ProtocolEncodeStream(es);
            _os.Write(iTotal, 0);
            _os.Write(iCount, 1);
            _os.Write(vOpenID, 2);
            _os.Write(sNextOpenID, 3);
        }
        public override void ReadFrom(LANBENOR.Core.Protocol.ProtocolDecodeStream _is)
        {
            // All four fields are read in tag order; the string and the list take their current
            // values as input, starting with string.Empty and null.
            iTotal = _is.Read(iTotal, 0, false);
            iCount = _is.Read(iCount, 1, false);
            vOpenID = _is.Read(vOpenID, 2, false);
            sNextOpenID = _is.Read(sNextOpenID, 3, false);
        }
        public override void Display(System.Text.StringBuilder _os, int _level)
        {
            LANBENOR.Core.Protocol.ProtocolDisplayer _ds = new LANBENOR.Core.Protocol.ProtocolDisplayer(_os, _level);
            _ds.Display(iTotal, "iTotal");
            _ds.Display(iCount, "iCount");
            _ds.Display(vOpenID, "vOpenID");
            _ds.Display(sNextOpenID, "sNextOpenID");
        }

    }

    /// <summary>
    /// Paged pay record request: user info, account ticket, direction, start ID and a status, under
    /// tags 0 to 4.
    /// </summary>
    public sealed class GetUserPayListReq : LANBENOR.Core.Protocol.ProtocolStruct
    {
        private UserInfo m_stUserInfo;
        private AccountTicket m_stAccountTicket;
        private int m_iDirection;
        private string m_sStartId = string.Empty;
        /// <summary>
        /// The status starts at 1, not 0. An instance whose iStatus is never set still writes 1
        /// under tag 4.
        /// </summary>
        private int m_iStatus = 1;
        public UserInfo stUserInfo
        {
            get { return m_stUserInfo; }
            set { m_stUserInfo = value; }
        }
        public AccountTicket stAccountTicket
        {
            get { return m_stAccountTicket; }
            set { m_stAccountTicket = value; }
        }
        public int iDirection
        {
            get { return m_iDirection; }
            set { m_iDirection = value; }
        }
        public string sStartId
        {
            get { return m_sStartId; }
            set { m_sStartId = value; }
        }
        public int iStatus
        {
            get { return m_iStatus; }
            set { m_iStatus = value; }
        }
        public override void WriteTo(LANBENOR.Core.Protocol.ProtocolEncodeStream es)
        {
            LANBENOR.Core.Protocol.ProtocolEncodeStream _os = new LANBENOR.Core.Protocol.ProtocolEncodeStream(es);
            _os.Write(stUserInfo, 0);
            _os.Write(stAccountTicket, 1);
            _os.Write(iDirection, 2);
            _os.Write(sStartId, 3);
            // The status goes last under tag 4, and ReadFrom reads it under the same tag.
            _os.Write(iStatus, 4);
        }
        public override void ReadFrom(LANBENOR.Core.Protocol.ProtocolDecodeStream _is)
        {
            stUserInfo = _is.Read<UserInfo>(0, false);
            stAccountTicket = _is.Read<AccountTicket>(1, false);
            iDirection = _is.Read(iDirection, 2, false);
            sStartId = _is.Read(sStartId, 3, false);
            iStatus = _is.Read(iStatus, 4, false);
        }
        public override void Display(System.Text.StringBuilder _os, int _level)
        {
            LANBENOR.Core.Protocol.ProtocolDisplayer _ds = new LANBENOR.Core.Protocol.ProtocolDisplayer(_os, _level);
            _ds.Display<UserInfo>(stUserInfo, "stUserInfo");
            _ds.Display<AccountTicket>(stAccountTicket, "stAccountTicket");
            _ds.Display(iDirection, "iDirection");
            _ds.Display(sStartId, "sStartId");
            _ds.Display(iStatus, "iStatus");
        }
    }
    /// <summary>
    /// One page of pay records: the item list, a total count and the ID to start the next page
    /// from, under tags 0 to 2.
    /// </summary>
    public sealed class GetUserPayListRsp : LANBENOR.Core.Protocol.ProtocolStruct
    {
        private System.Collections.Generic.List<DtPayItem> m_vItem;
        private int m_iTotalNum;
        private string m_sNextId = string.Empty;
        public System.Collections.Generic.List<DtPayItem> vItem
        {
            get { return m_vItem; }
            set { m_vItem = value; }
        }
        public int iTotalNum
        {
            get { return m_iTotalNum; }
            set { m_iTotalNum = value; }
        }
        public string sNextId
        {
            get { return m_sNextId; }
            set { m_sNextId = value; }
        }
        public override void WriteTo(LANBENOR.Core.Protocol.ProtocolEncodeStream es)
        {
            LANBENOR.Core.Protocol.ProtocolEncodeStream _os = new LANBENOR.Core.Protocol.ProtocolEncodeStream(es);
            _os.Write(vItem, 0);
            _os.Write(iTotalNum, 1);
            _os.Write(sNextId, 2);
        }
        public override void ReadFrom(LANBENOR.Core.Protocol.ProtocolDecodeStream _is)
        {
            // The list is read with Read<DtPayItem>, passing the current list in. The element type
            // is given as the type argument, not the list type.
            vItem = _is.Read<DtPayItem>(vItem, 0, false);
            iTotalNum = _is.Read(iTotalNum, 1, false);
            sNextId = _is.Read(sNextId, 2, false);
        }
        public override void Display(System.Text.StringBuilder _os, int _level)
        {
            LANBENOR.Core.Protocol.ProtocolDisplayer _ds = new LANBENOR.Core.Protocol.ProtocolDisplayer(_os, _level);
            // Display uses the same element-type form, Display<DtPayItem>, for the list.
            _ds.Display<DtPayItem>(vItem, "vItem");
            _ds.Display(iTotalNum, "iTotalNum");
            _ds.Display(sNextId, "sNextId");
        }
    }

    /// <summary>
    /// Paged point history request. It has the same four fields and tags 0 to 3 as
    /// GetUserPayListReq, without the status field.
    /// </summary>
    public sealed class GetUserPointDetailReq : LANBENOR.Core.Protocol.ProtocolStruct
    {
        private UserInfo m_stUserInfo;
        private AccountTicket m_stAccountTicket;
        private int m_iDirection;
        private string m_sStartId = string.Empty;
        public UserInfo stUserInfo
        {
            get { return m_stUserInfo; }
            set { m_stUserInfo = value; }
        }
        public AccountTicket stAccountTicket
        {
            get { return m_stAccountTicket; }
            set { m_stAccountTicket = value; }
        }
        public int iDirection
        {
            get { return m_iDirection; }
            set { m_iDirection = value; }
        }
        public string sStartId
        {
            get { return m_sStartId; }
            set { m_sStartId = value; }
        }
        public override void WriteTo(LANBENOR.Core.Protocol.ProtocolEncodeStream es)
        {
            LANBENOR.Core.Protocol.ProtocolEncodeStream _os = new LANBENOR.Core.Protocol.ProtocolEncodeStream(es);
            _os.Write(stUserInfo, 0);
            _os.Write(stAccountTicket, 1);
            _os.Write(iDirection, 2);
            _os.Write(sStartId, 3);
        }
        public override void ReadFrom(LANBENOR.Core.Protocol.ProtocolDecodeStream _is)
        {
            stUserInfo = _is.Read<UserInfo>(0, false);
            stAccountTicket = _is.Read<AccountTicket>(1, false);
            iDirection = _is.Read(iDirection, 2, false);
            sStartId = _is.Read(sStartId, 3, false);
        }
        public override void Display(System.Text.StringBuilder _os, int _level)
        {
            LANBENOR.Core.Protocol.ProtocolDisplayer _ds = new LANBENOR.Core.Protocol.ProtocolDisplayer(_os, _level);
            _ds.Display<UserInfo>(stUserInfo, "stUserInfo");
            _ds.Display<AccountTicket>(stAccountTicket, "stAccountTicket");
            _ds.Display(iDirection, "iDirection");
            _ds.Display(sStartId, "sStartId");
        }
    }
    /// <summary>
    /// One page of point history: the item list, a total count and a status code, under tags 0 to
    /// 2. Unlike the pay list reply, it returns no next-page ID.
    /// </summary>
    public sealed class GetUserPointDetailRsp : LANBENOR.Core.Protocol.ProtocolStruct
    {
        private System.Collections.Generic.List<UserPointDetailItem> m_vItem;
        private int m_iTotalNum;
        private int m_iStatus;
        public System.Collections.Generic.List<UserPointDetailItem> vItem
        {
            get { return m_vItem; }
            set { m_vItem = value; }
        }
        public int iTotalNum
        {
            get { return m_iTotalNum; }
            set { m_iTotalNum = value; }
        }
        public int iStatus
        {
            get { return m_iStatus; }
            set { m_iStatus = value; }
        }
        public override void WriteTo(LANBENOR.Core.Protocol.ProtocolEncodeStream es)
        {
            LANBENOR.Core.Protocol.ProtocolEncodeStream _os = new LANBENOR.Core.Protocol.ProtocolEncodeStream(es);
            _os.Write(vItem, 0);
            _os.Write(iTotalNum, 1);
            _os.Write(iStatus, 2);
        }
        public override void ReadFrom(LANBENOR.Core.Protocol.ProtocolDecodeStream _is)
        {
            // The item list is read with Read<UserPointDetailItem> and the current list, and the
            // two ints follow in tag order.
            vItem = _is.Read<UserPointDetailItem>(vItem, 0, false);
            iTotalNum = _is.Read(iTotalNum, 1, false);
            iStatus = _is.Read(iStatus, 2, false);
        }
        public override void Display(System.Text.StringBuilder _os, int _level)
        {
            LANBENOR.Core.Protocol.ProtocolDisplayer _ds = new LANBENOR.Core.Protocol.ProtocolDisplayer(_os, _level);
            _ds.Display<UserPointDetailItem>(vItem, "vItem");
            _ds.Display(iTotalNum, "iTotalNum");
            _ds.Display(iStatus, "iStatus");
        }
    }
    /// <summary>
    /// Privilege list request carrying only user info and the account ticket under tags 0 and 1.
    /// </summary>
    public sealed class GetUserPriviListReq : LANBENOR.Core.Protocol.ProtocolStruct
    {
        private UserInfo m_stUserInfo;
        private AccountTicket m_stAccountTicket;
        public UserInfo stUserInfo
        {
            get { return m_stUserInfo; }
            set { m_stUserInfo = value; }
        }
        public AccountTicket stAccountTicket
        {
            get { return m_stAccountTicket; }
            set { m_stAccountTicket = value; }
        }
        public override void WriteTo(LANBENOR.Core.Protocol.ProtocolEncodeStream es)
        {
            LANBENOR.Core.Protocol.ProtocolEncodeStream _os = new LANBENOR.Core.Protocol.ProtocolEncodeStream(es);
            _os.Write(stUserInfo, 0);
            _os.Write(stAccountTicket, 1);
        }
        public override void ReadFrom(LANBENOR.Core.Protocol.ProtocolDecodeStream _is)
        {
            stUserInfo = _is.Read<UserInfo>(0, false);
            stAccountTicket = _is.Read<AccountTicket>(1, false);
        }
        public override void Display(System.Text.StringBuilder _os, int _level)
        {
            LANBENOR.Core.Protocol.ProtocolDisplayer _ds = new LANBENOR.Core.Protocol.ProtocolDisplayer(_os, _level);
            _ds.Display<UserInfo>(stUserInfo, "stUserInfo");
            _ds.Display<AccountTicket>(stAccountTicket, "stAccountTicket");
        }
    }
    /// <summary>
    /// Privilege list reply holding one list of AccuPointPriviInfo under tag 0, the same element
    /// type as vPrivi in GetUserPointInfoRsp.
    /// </summary>
    public sealed class GetUserPriviListRsp : LANBENOR.Core.Protocol.ProtocolStruct
    {
        private System.Collections.Generic.List<AccuPointPriviInfo> m_vPrivi;
        public System.Collections.Generic.List<AccuPointPriviInfo> vPrivi
        {
            get { return m_vPrivi; }
            set { m_vPrivi = value; }
        }
        public override void WriteTo(LANBENOR.Core.Protocol.ProtocolEncodeStream es)
        {
            LANBENOR.Core.Protocol.ProtocolEncodeStream _os = new LANBENOR.Core.Protocol.ProtocolEncodeStream(es);
            _os.Write(vPrivi, 0);
        }
        public override void ReadFrom(LANBENOR.Core.Protocol.ProtocolDecodeStream _is)
        {
            // The non-generic Read is used with the current list, which is null on a new instance,
            // and the result replaces it.
            vPrivi = _is.Read(vPrivi, 0, false);
        }
        public override void Display(System.Text.StringBuilder _os, int _level)
        {
            LANBENOR.Core.Protocol.ProtocolDisplayer _ds = new LANBENOR.Core.Protocol.ProtocolDisplayer(_os, _level);
            _ds.Display(vPrivi, "vPrivi");
        }
    }
    /// <summary>
    /// Relation ID list request: an account ID under tag 0 and a relation type under tag 1. It
    /// carries no user info or ticket.
    /// </summary>
    public sealed class GetUserRelationListReq : LANBENOR.Core.Protocol.ProtocolStruct
    {
        private long m_iAccountId;
        private int m_eFeedUserRelationType;
        public long iAccountId
        {
            get { return m_iAccountId; }
            set { m_iAccountId = value; }
        }
        public int eFeedUserRelationType
        {
            get { return m_eFeedUserRelationType; }
            set { m_eFeedUserRelationType = value; }
        }
        public override void WriteTo(LANBENOR.Core.Protocol.ProtocolEncodeStream es)
        {
            LANBENOR.Core.Protocol.ProtocolEncodeStream _os = new LANBENOR.Core.Protocol.ProtocolEncodeStream(es);
            // This account ID is a long written with WriteUInt32, and ReadFrom reads it with
            // ReadUInt32. These calls must stay matched.
            _os.WriteUInt32(iAccountId, 0);
            _os.Write(eFeedUserRelationType, 1);
        }
        public override void ReadFrom(LANBENOR.Core.Protocol.ProtocolDecodeStream _is)
        {
            // The current account ID is passed in and the decoded value assigned back, the same
            // pattern as the other UInt32 fields in this file.
            iAccountId = _is.ReadUInt32(iAccountId, 0, false);
            eFeedUserRelationType = _is.Read(eFeedUserRelationType, 1, false);
        }
        public override void Display(System.Text.StringBuilder _os, int _level)
        {
            LANBENOR.Core.Protocol.ProtocolDisplayer _ds = new LANBENOR.Core.Protocol.ProtocolDisplayer(_os, _level);
            _ds.Display(iAccountId, "iAccountId");
            _ds.Display(eFeedUserRelationType, "eFeedUserRelationType");
        }
    }
    /// <summary>
    /// Relation ID list reply: a flat list of long account IDs under tag 0, with no paging fields.
    /// </summary>
    public sealed class GetUserRelationListRsp : LANBENOR.Core.Protocol.ProtocolStruct
    {
        private System.Collections.Generic.List<long> m_vAccountId;
        public System.Collections.Generic.List<long> vAccountId
        {
            get { return m_vAccountId; }
            set { m_vAccountId = value; }
        }
        public override void WriteTo(LANBENOR.Core.Protocol.ProtocolEncodeStream es)
        {
            LANBENOR.Core.Protocol.ProtocolEncodeStream _os = new LANBENOR.Core.Protocol.ProtocolEncodeStream(es);
            // The list is passed to the encoder as stored and may still be null if it was never
            // assigned or read.
            _os.Write(vAccountId, 0);
        }
        public override void ReadFrom(LANBENOR.Core.Protocol.ProtocolDecodeStream _is)
        {
            // The decoded list replaces vAccountId. Display then prints it under the literal label
            // "vAccountId".
            vAccountId = _is.Read(vAccountId, 0, false);
        }
        public override void Display(System.Text.StringBuilder _os, int _level)
        {
            LANBENOR.Core.Protocol.ProtocolDisplayer _ds = new LANBENOR.Core.Protocol.ProtocolDisplayer(_os, _level);
            _ds.Display(vAccountId, "vAccountId");
        }
    }
}
