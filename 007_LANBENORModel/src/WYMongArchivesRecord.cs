/*
 * Declares four data types. JCJHData is a plain holder of string properties for a share issue's
 * dates, type codes, subscription limits, price and approval progress, with no encoding of its
 * own. JDFJDateReq, JDFJDateRsp and JDFJDetailInfo are ProtocolStructs: WriteTo writes each field
 * under a fixed tag, ReadFrom reads the same tags back into the properties, and Display prints
 * them in order. JDFJDateReq is keyed by user, account and date and carries two sort codes, and
 * JDFJDateRsp returns a list of SecPolicyJDFJInfoCache entries.
 */
using System.Collections.Generic;

namespace LANBENOR.Model
{
    /// <summary>
    /// Every property, including the quantities and the price, is a string, so any conversion to
    /// numbers falls to the code that reads them. An unset property is null.
    /// </summary>
    public class JCJHData
    {

        /// <summary>
        /// （公布）开始日期
        /// </summary>
        public string pstartdate{ get; set; }

        /// <summary>
        /// （公布）截止日期
        /// </summary>
        public string penddate{ get; set; }

        /// <summary>
        /// 公告日期
        /// </summary>
        public string noticedate{ get; set; }

        /// <summary>
        /// 上市股票类别
        /// </summary>
        public string inuwobjtype{ get; set; }

        /// <summary>
        /// 分销类型(新股上市/增发上市)  A：增发 N：IPO
        /// </summary>
        public string inuwtype{ get; set; }

        /// <summary>
        /// 公开发行申购股数上限(万)
        /// </summary>
        public string maxshanum{ get; set; }

        /// <summary>
        /// 公开发行申购股数下限(万)
        /// </summary>
        public string minshanum{ get; set; }

        /// <summary>
        /// 网下申购股数上限(万)
        /// </summary>
        public string maxinuwpte{ get; set; }

        /// <summary>
        /// 网下申购股数下限(万)
        /// </summary>
        public string minuwpte{ get; set; }

        /// <summary>
        /// 网上申购股数上限(万)
        /// </summary>
        public string maxinuwpwe{ get; set; }

        /// <summary>
        /// 网上申购股数下限(万)
        /// </summary>
        public string minuwpwe{ get; set; }

        /// <summary>
        /// 发行价格
        /// </summary>
        public string inuwpur{ get; set; }

        /// <summary>
        /// 证监会发审委通过发行上市的进度
        /// </summary>
        public string planprogress{ get; set; }
    }


    /// <summary>
    /// Request struct with user info, an account id, an int date and two sort codes. Its tags are
    /// 0, 1, 2, 4 and 5, with 3 skipped, so fields are matched by tag number rather than by
    /// position.
    /// </summary>
    public sealed class JDFJDateReq : LANBENOR.Core.Protocol.ProtocolStruct
    {
        public JDFJDateReq()
        {
        }

        private UserInfo _stUserInfo;

        public UserInfo stUserInfo
        {
            get { return _stUserInfo; }
            set { _stUserInfo = value; }
        }

        /// <summary>
        /// Held as a long but written with WriteUInt32 and read with ReadUInt32, so the encoded
        /// form is the 32-bit unsigned one. Both sides must keep using that pair.
        /// </summary>
        private long _iAccountId;

        public long iAccountId
        {
            get { return _iAccountId; }
            set { _iAccountId = value; }
        }

        /// <summary>
        /// The date is packed into a decimal int with its digits in year, month, day order, as the
        /// property's example shows.
        /// </summary>
        private int _iDate;

        /// <summary>
        /// 申请日期，20190612
        /// </summary>
        public int iDate
        {
            get { return _iDate; }
            set { _iDate = value; }
        }

        /// <summary>
        /// Both sort fields are plain ints, and nothing here limits them to particular codes.
        /// </summary>
        private int _eSortType;

        /// <summary>
        /// 降序
        /// </summary>
        public int eSortType
        {
            get { return _eSortType; }
            set { _eSortType = value; }
        }

        private int _eSortDirection;

        public int eSortDirection
        {
            get { return _eSortDirection; }
            set { _eSortDirection = value; }
        }

        /// <summary>
        /// 编码
        /// </summary>
        override public void WriteTo(LANBENOR.Core.Protocol.ProtocolEncodeStream es)
        {
            LANBENOR.Core.Protocol.ProtocolEncodeStream _os = new LANBENOR.Core.Protocol.ProtocolEncodeStream(es);
            _os.Write(this.stUserInfo, 0);

            // Tag 1 uses the UInt32 writer, and ReadFrom mirrors it with ReadUInt32 for the same
            // tag.
            _os.WriteUInt32(this.iAccountId, 1);

            _os.Write(this.iDate, 2);

            // Tag 3 is skipped, and ReadFrom also jumps from 2 to 4. A new field given tag 3 would
            // need adding on both sides.
            _os.Write(this.eSortType, 4);

            _os.Write(this.eSortDirection, 5);
        }
        /// <summary>
        /// 解码
        /// </summary>
        override public void ReadFrom(LANBENOR.Core.Protocol.ProtocolDecodeStream _is)
        {
            // Read<UserInfo> rebuilds the nested struct. The other fields pass their current
            // values and take what Read returns.
            this.stUserInfo = _is.Read<UserInfo>(0, false);
            this.iAccountId = _is.ReadUInt32(this.iAccountId, 1, false);
            this.iDate = _is.Read(this.iDate, 2, false);
            this.eSortType = _is.Read(this.eSortType, 4, false);
            this.eSortDirection = _is.Read(this.eSortDirection, 5, false);
        }

        /// <summary>
        /// 显示
        /// </summary>
        override public void Display(System.Text.StringBuilder _os, int _level)
        {
            // The labels are the property names, printed in the same order as the tags.
            LANBENOR.Core.Protocol.ProtocolDisplayer _ds = new LANBENOR.Core.Protocol.ProtocolDisplayer(_os, _level);
            _ds.Display(this.stUserInfo, "stUserInfo");
            _ds.Display(this.iAccountId, "iAccountId");
            _ds.Display(this.iDate, "iDate");
            _ds.Display(this.eSortType, "eSortType");
            _ds.Display(this.eSortDirection, "eSortDirection");
        }
    };


    /// <summary>
    /// 基金最优排序
    /// </summary>
    public sealed class JDFJDateRsp : LANBENOR.Core.Protocol.ProtocolStruct
    {
        public JDFJDateRsp()
        {
        }

        /// <summary>
        /// The only field, sent under tag 0. It is null until assigned or filled by ReadFrom.
        /// </summary>
        private List<SecPolicyJDFJInfoCache> _vSecPolicyJDFJInfoCache;

        /// <summary>
        /// 缓存的券商基金申赎信息
        /// </summary>
        public List<SecPolicyJDFJInfoCache> vSecPolicyJDFJInfoCache
        {
            get { return _vSecPolicyJDFJInfoCache; }
            set { _vSecPolicyJDFJInfoCache = value; }
        }

        /// <summary>
        /// 编码
        /// </summary>
        override public void WriteTo(LANBENOR.Core.Protocol.ProtocolEncodeStream es)
        {
            LANBENOR.Core.Protocol.ProtocolEncodeStream _os = new LANBENOR.Core.Protocol.ProtocolEncodeStream(es);
            _os.Write(this.vSecPolicyJDFJInfoCache, 0);

        }
        /// <summary>
        /// 解码
        /// </summary>
        override public void ReadFrom(LANBENOR.Core.Protocol.ProtocolDecodeStream _is)
        {
            this.vSecPolicyJDFJInfoCache = _is.Read(this.vSecPolicyJDFJInfoCache, 0, false);
        }

        /// <summary>
        /// 显示
        /// </summary>
        override public void Display(System.Text.StringBuilder _os, int _level)
        {
            LANBENOR.Core.Protocol.ProtocolDisplayer _ds = new LANBENOR.Core.Protocol.ProtocolDisplayer(_os, _level);
            _ds.Display(this.vSecPolicyJDFJInfoCache, "vSecPolicyJDFJInfoCache");
        }
    };


    /// <summary>
    /// Holds detail counts, a channel status, three float amounts and two date lists, under tags 0
    /// to 8 in declaration order.
    /// </summary>
    public sealed class JDFJDetailInfo : LANBENOR.Core.Protocol.ProtocolStruct
    {
        public JDFJDetailInfo()
        {
        }

        private int _iJCount;

        /// <summary>
        /// 交易中的申购记录数
        /// </summary>
        public int iJCount
        {
            get { return _iJCount; }
            set { _iJCount = value; }
        }

        private int _iLCount;

        /// <summary>
        /// 最近90天的赎回数
        /// </summary>
        public int iLCount
        {
            get { return _iLCount; }
            set { _iLCount = value; }
        }

        /// <summary>
        /// Status code with three documented values. The int is stored and encoded exactly as
        /// given.
        /// </summary>
        private int _iChannelStatus;

        /// <summary>
        /// 渠道根据净值连接匹配结果；0=>成功;1=>净值无法连接；2=>渠道无法匹配
        /// </summary>
        public int iChannelStatus
        {
            get { return _iChannelStatus; }
            set { _iChannelStatus = value; }
        }

        private string _sChannelText = string.Empty;

        /// <summary>
        /// 渠道接口提示的文字，如净值无法连接等
        /// </summary>
        public string sChannelText
        {
            get { return _sChannelText; }
            set { _sChannelText = value; }
        }

        /// <summary>
        /// All three amounts are floats, so they carry only single precision.
        /// </summary>
        private float _fInRealPrice;

        /// <summary>
        /// 实时限额
        /// </summary>
        public float fInRealPrice
        {
            get { return _fInRealPrice; }
            set { _fInRealPrice = value; }
        }

        private float _fInPrice;

        /// <summary>
        /// 限额状态
        /// </summary>
        public float fInPrice
        {
            get { return _fInPrice; }
            set { _fInPrice = value; }
        }

        private float _fMaxPrice;

        /// <summary>
        /// 最大限额
        /// </summary>
        public float fMaxPrice
        {
            get { return _fMaxPrice; }
            set { _fMaxPrice = value; }
        }

        /// <summary>
        /// Dates are stored as ints, one per record. Nothing here ties the list length to iJCount,
        /// which is a separate field.
        /// </summary>
        private List<int> _vJDate;

        /// <summary>
        /// 交易日中的申购记录日期
        /// </summary>
        public List<int> vJDate
        {
            get { return _vJDate; }
            set { _vJDate = value; }
        }

        /// <summary>
        /// Uses the same int date form as vJDate. It pairs with iLCount only by meaning, not
        /// through any check here.
        /// </summary>
        private List<int> _vLDate;

        /// <summary>
        /// 最近90天的赎回记录数
        /// </summary>
        public List<int> vLDate
        {
            get { return _vLDate; }
            set { _vLDate = value; }
        }

        /// <summary>
        /// 编码
        /// </summary>
        override public void WriteTo(LANBENOR.Core.Protocol.ProtocolEncodeStream es)
        {
            LANBENOR.Core.Protocol.ProtocolEncodeStream _os = new LANBENOR.Core.Protocol.ProtocolEncodeStream(es);
            // The nine fields are written in tag order 0 to 8, and ReadFrom reads the same tags.
            // Inserting a field means either renumbering both methods or using tag 9.
            _os.Write(this.iJCount, 0);

            _os.Write(this.iLCount, 1);

            _os.Write(this.iChannelStatus, 2);

            _os.Write(this.sChannelText, 3);

            _os.Write(this.fInRealPrice, 4);

            _os.Write(this.fInPrice, 5);

            _os.Write(this.fMaxPrice, 6);

            _os.Write(this.vJDate, 7);

            _os.Write(this.vLDate, 8);
        }
        /// <summary>
        /// 解码
        /// </summary>
        override public void ReadFrom(LANBENOR.Core.Protocol.ProtocolDecodeStream _is)
        {
            // Each read passes the current value and the tag, then stores Read's result. The two
            // lists are replaced by what Read returns for tags 7 and 8.
            this.iJCount = _is.Read(this.iJCount, 0, false);
            this.iLCount = _is.Read(this.iLCount, 1, false);
            this.iChannelStatus = _is.Read(this.iChannelStatus, 2, false);
            this.sChannelText = _is.Read(this.sChannelText, 3, false);
            this.fInRealPrice = _is.Read(this.fInRealPrice, 4, false);
            this.fInPrice = _is.Read(this.fInPrice, 5, false);
            this.fMaxPrice = _is.Read(this.fMaxPrice, 6, false);
            this.vJDate = _is.Read(this.vJDate, 7, false);
            this.vLDate = _is.Read(this.vLDate, 8, false);
        }

        /// <summary>
        /// 显示
        /// </summary>
        override public void Display(System.Text.StringBuilder _os, int _level)
        {
            // Display order follows tag order, so the printed output lists the fields as they are
            // encoded.
            LANBENOR.Core.Protocol.ProtocolDisplayer _ds = new LANBENOR.Core.Protocol.ProtocolDisplayer(_os, _level);
            _ds.Display(this.iJCount, "iJCount");
            _ds.Display(this.iLCount, "iLCount");
            _ds.Display(this.iChannelStatus, "iChannelStatus");
            _ds.Display(this.sChannelText, "sChannelText");
            _ds.Display(this.fInRealPrice, "fInRealPrice");
            _ds.Display(this.fInPrice, "fInPrice");
            _ds.Display(this.fMaxPrice, "fMaxPrice");
            _ds.Display(this.vJDate, "vJDate");
            _ds.Display(this.vLDate, "vLDate");
        }
    };

}
