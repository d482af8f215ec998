/*
 * Defines a request for a selection pool list and its response. The request carries user info, an
 * account ticket, a mapping id, a pool id and a 64-bit start time. The response holds a list of
 * SelectSec entries plus the pool's introduction text. Each class writes its fields in WriteTo by
 * ascending tag from 0, reads them under the same tags in ReadFrom and prints them in Display in
 * that order. This class does not check that either id is non-empty, and the time is sent as
 * given.
 */
using System;
using System.Collections.Generic;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    /// 请求研选池列表(包括:编辑精选,历史荐股,覆盖股票)
    /// </summary>
    public sealed class GetSelectSecListReq : ProtocolStruct
    {
        private UserInfo stUserInfoField;
        /// <summary>
        /// 基本信息,必带app aver pver sappid
        /// </summary>
        public UserInfo stUserInfo { get { return stUserInfoField; } set { stUserInfoField = value; } }

        private AccountTicket stAccountTicketField;
        /// <summary>
        /// 鉴权信息
        /// </summary>
        public AccountTicket stAccountTicket { get { return stAccountTicketField; } set { stAccountTicketField = value; } }

        /// <summary>
        /// Both ids start as empty strings, so an unset id is sent as empty text rather than null.
        /// </summary>
        private string sCircleIdField=String.Empty;
        /// <summary>
        /// 研选映射id
        /// </summary>
        public string sCircleId { get { return sCircleIdField; } set { sCircleIdField = value; } }

        private string sPoolIdField=String.Empty;
        /// <summary>
        /// 研选池id
        /// </summary>
        public string sPoolId { get { return sPoolIdField; } set { sPoolIdField = value; } }

        /// <summary>
        /// Convert.ToInt64(0) is simply 0, so a request that never sets the time sends 0 at tag 4.
        /// No unit or range is applied here.
        /// </summary>
        private Int64 lStartTimeField=Convert.ToInt64(0);
        /// <summary>
        /// 拉取多少时间之前
        /// </summary>
        public Int64 lStartTime { get { return lStartTimeField; } set { lStartTimeField = value; } }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(stUserInfo, 0);
            _os.Write(stAccountTicket, 1);
            _os.Write(sCircleId, 2);
            _os.Write(sPoolId, 3);
            // Written as a 64-bit value. Moving it into an Int32 field would lose any value above
            // Int32.MaxValue.
            _os.Write(lStartTime, 4);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.stUserInfo = _is.Read<UserInfo>(0, false);
            this.stAccountTicket = _is.Read<AccountTicket>(1, false);
            this.sCircleId = _is.Read(this.sCircleId, 2, false);
            this.sPoolId = _is.Read(this.sPoolId, 3, false);
            this.lStartTime = _is.Read(this.lStartTime, 4, false);
        }
        public override void Display(System.Text.StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.stUserInfo, "stUserInfo");
            _ds.Display(this.stAccountTicket, "stAccountTicket");
            _ds.Display(this.sCircleId, "sCircleId");
            _ds.Display(this.sPoolId, "sPoolId");
            _ds.Display(this.lStartTime, "lStartTime");
        }
    }

    /// <summary>
    /// 请求研选池列表的响应(包括:编辑精选,历史荐股,覆盖股票)
    /// </summary>
    public sealed class GetSelectSecListRsp : ProtocolStruct
    {
        /// <summary>
        /// Starts null, while sPoolIntro starts empty, so a new response writes a null list but
        /// empty intro text.
        /// </summary>
        private List<SelectSec> vItemField = null;
        /// <summary>
        /// 列表
        /// </summary>
        public List<SelectSec> vItem { get { return vItemField; } set { vItemField = value; } }

        private string sPoolIntroField=String.Empty;
        /// <summary>
        /// 研选池介绍
        /// </summary>
        public string sPoolIntro { get { return sPoolIntroField; } set { sPoolIntroField = value; } }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(vItem, 0);
            _os.Write(sPoolIntro, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Each Read result replaces the field. The list at tag 0 and the intro at tag 1 must
            // keep these numbers to match WriteTo.
            this.vItem = _is.Read(this.vItem, 0, false);
            this.sPoolIntro = _is.Read(this.sPoolIntro, 1, false);
        }
        public override void Display(System.Text.StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.vItem, "vItem");
            _ds.Display(this.sPoolIntro, "sPoolIntro");
        }
    }

}
