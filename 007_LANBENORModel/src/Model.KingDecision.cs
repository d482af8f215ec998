/*
 * Defines four tagged protocol messages. The first request sends user info and a service type, and
 * its response returns the newest date as a string. The second request names one day and also
 * sends user info, an account ticket and the same service type; its response wraps an article
 * list. Each class writes its fields in WriteTo by ascending tag from 0, reads them back under the
 * same tags in ReadFrom, and prints them in Display in that order. Nothing here links the date
 * response to the day request, but both carry plain strings, so a caller can pass sDate on as
 * sDay.
 */
using System;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    ///请求某天解读的响应
    /// </summary>
    public sealed class GetSecretDecisionArticleRsp : ProtocolStruct
    {
        /// <summary>
        /// Starts null, so a response whose list was never set passes null to Write at tag 0.
        /// </summary>
        private SecretDecisionArticleList stArticleListField = null;
        /// <summary>
        /// 响应
        /// </summary>
        public SecretDecisionArticleList stArticleList { get { return stArticleListField; } set { stArticleListField = value; } }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            // This tag must match the tag read in ReadFrom. WriteTo and ReadFrom agree only
            // through these numbers, not through field names.
            _os.Write(stArticleList, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Replaces the property with whatever Read returns for tag 0, instead of filling the
            // list object it held before.
            this.stArticleList = _is.Read<SecretDecisionArticleList>(0, false);
        }
        public override void Display(System.Text.StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.stArticleList, "stArticleList");
        }
    }

    /// <summary>
    /// 请求解读的最新日期的请求
    /// </summary>
    public sealed class GetSecretDecisionNewestDateReq : ProtocolStruct
    {
        private UserInfo stUserInfoField;
        /// <summary>
        /// 请求方
        /// </summary>
        public UserInfo stUserInfo { get { return stUserInfoField; } set { stUserInfoField = value; } }

        /// <summary>
        /// Defaults to 5 on every new instance. The one-day request uses the same default, so both
        /// requests send 5 unless a caller sets another value.
        /// </summary>
        private Int32 iValueAddedTypeField=5;
        /// <summary>
        /// 增值服务类型
        /// </summary>
        public Int32 iValueAddedType { get { return iValueAddedTypeField; } set { iValueAddedTypeField = value; } }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(stUserInfo, 0);
            _os.Write(iValueAddedType, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.stUserInfo = _is.Read<UserInfo>(0, false);
            // The current value (5 on a new instance) is passed into Read, and the result is
            // assigned back to the property.
            this.iValueAddedType = _is.Read(this.iValueAddedType, 1, false);
        }
        public override void Display(System.Text.StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.stUserInfo, "stUserInfo");
            _ds.Display(this.iValueAddedType, "iValueAddedType");
        }
    }

    /// <summary>
    /// 请求解读的最新日期的响应
    /// </summary>
    public sealed class GetSecretDecisionNewestDateRsp : ProtocolStruct
    {
        /// <summary>
        /// Starts as an empty string rather than null. No date format is checked in this class.
        /// </summary>
        private string sDateField=String.Empty;
        /// <summary>
        /// 最新日期
        /// </summary>
        public string sDate { get { return sDateField; } set { sDateField = value; } }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(sDate, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.sDate = _is.Read(this.sDate, 0, false);
        }
        public override void Display(System.Text.StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.sDate, "sDate");
        }
    }

    /// <summary>
    /// 请求某天解读的请求
    /// </summary>
    public sealed class GetSecretDecisionArticleReq : ProtocolStruct
    {
        private UserInfo stUserInfoField;
        /// <summary>
        /// 请求方
        /// </summary>
        public UserInfo stUserInfo { get { return stUserInfoField; } set { stUserInfoField = value; } }

        private AccountTicket stAccountTicketField;
        /// <summary>
        /// 账号信息
        /// </summary>
        public AccountTicket stAccountTicket { get { return stAccountTicketField; } set { stAccountTicketField = value; } }

        private string sDayField=String.Empty;
        /// <summary>
        /// 某天
        /// </summary>
        public string sDay { get { return sDayField; } set { sDayField = value; } }

        private Int32 iValueAddedTypeField=5;
        /// <summary>
        /// 增值服务类型
        /// </summary>
        public Int32 iValueAddedType { get { return iValueAddedTypeField; } set { iValueAddedTypeField = value; } }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(stUserInfo, 0);
            _os.Write(stAccountTicket, 1);
            // The day goes out at tag 2, after user info and ticket. ReadFrom reads the same tags
            // in the same order and then tag 3.
            _os.Write(sDay, 2);
            _os.Write(iValueAddedType, 3);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.stUserInfo = _is.Read<UserInfo>(0, false);
            this.stAccountTicket = _is.Read<AccountTicket>(1, false);
            this.sDay = _is.Read(this.sDay, 2, false);
            this.iValueAddedType = _is.Read(this.iValueAddedType, 3, false);
        }
        public override void Display(System.Text.StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.stUserInfo, "stUserInfo");
            _ds.Display(this.stAccountTicket, "stAccountTicket");
            _ds.Display(this.sDay, "sDay");
            _ds.Display(this.iValueAddedType, "iValueAddedType");
        }
    }

}
