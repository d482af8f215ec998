/*
 * Queries the status of claim or conversion codes, one page at a time. It carries user info, an
 * account ticket, the code type, the subject, how sKey is matched, the key itself, and the page
 * number and size. WriteTo writes these eight fields under tags 0 to 7 in declaration order,
 * ReadFrom reads them from the same tags, and Display prints them in that order. Three fields have
 * non-zero starting values, so a newly built request already asks for conversion codes, page 1,
 * 100 rows.
 */
using System.Text;
using LANBENOR.Core.Protocol;
using LANBENOR.Model;

namespace LANBENOR.Model
{
    public sealed class GetConverCodeStatusReq : ProtocolStruct
    {
        UserInfo m_stUserInfo;
        AccountTicket m_stAccountTicket;
        /// <summary>
        /// Starts at 2, the conversion-code value listed on iCodeType, so leaving it unset queries
        /// conversion codes.
        /// </summary>
        int m_iCodeType = 2;
        int m_iSubjectType;
        int m_iKeyType;
        /// <summary>
        /// What this string holds depends on iKeyType; nothing here checks that the two agree.
        /// </summary>
        string m_sKey = string.Empty;
        /// <summary>
        /// Going by this default, page numbering starts at 1 here, not 0.
        /// </summary>
        int m_iCurrPage = 1;
        /// <summary>
        /// Default page size; no upper or lower bound is enforced before it is written.
        /// </summary>
        int m_iPageSize = 100;

        public GetConverCodeStatusReq()
        {
        }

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

        /// <summary>
        /// 码类型 1 领取码 2 转换码
        /// </summary>
        public int iCodeType
        {
            get { return m_iCodeType; }
            set { m_iCodeType = value; }
        }

        /// <summary>
        /// 反馈主题 1 预约开户 2 优惠券领取
        /// </summary>
        public int iSubjectType
        {
            get { return m_iSubjectType; }
            set { m_iSubjectType = value; }
        }

        /// <summary>
        /// 查询类型 1 转换码查秘籍码 2 秘籍码查转换码 3 活动编号查转换码
        /// </summary>
        public int iKeyType
        {
            get { return m_iKeyType; }
            set { m_iKeyType = value; }
        }

        /// <summary>
        /// 关键词
        /// </summary>
        public string sKey
        {
            get { return m_sKey; }
            set { m_sKey = value; }
        }

        /// <summary>
        /// 当前页码
        /// </summary>
        public int iCurrPage
        {
            get { return m_iCurrPage; }
            set { m_iCurrPage = value; }
        }

        /// <summary>
        /// 每页条数
        /// </summary>
        public int iPageSize
        {
            get { return m_iPageSize; }
            set { m_iPageSize = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(stUserInfo, 0);
            _os.Write(stAccountTicket, 1);
            _os.Write(iCodeType, 2);
            _os.Write(iSubjectType, 3);
            _os.Write(iKeyType, 4);
            _os.Write(sKey, 5);
            _os.Write(iCurrPage, 6);
            _os.Write(iPageSize, 7);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            stUserInfo = _is.Read<UserInfo>(0, false);
            // AccountTicket is read by type and tag alone, like UserInfo above it.
            stAccountTicket = _is.Read<AccountTicket>(1, false);
            iCodeType = _is.Read(iCodeType, 2, false);
            iSubjectType = _is.Read(iSubjectType, 3, false);
            iKeyType = _is.Read(iKeyType, 4, false);
            sKey = _is.Read(sKey, 5, false);
            iCurrPage = _is.Read(iCurrPage, 6, false);
            iPageSize = _is.Read(iPageSize, 7, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display<UserInfo>(stUserInfo, "stUserInfo");
            _ds.Display<AccountTicket>(stAccountTicket, "stAccountTicket");
            _ds.Display(iCodeType, "iCodeType");
            _ds.Display(iSubjectType, "iSubjectType");
            _ds.Display(iKeyType, "iKeyType");
            _ds.Display(sKey, "sKey");
            _ds.Display(iCurrPage, "iCurrPage");
            _ds.Display(iPageSize, "iPageSize");
        }

    }
}
