/*
 * Request for one stock's 龙虎榜 detail on one trading day, carrying the user session, the date and
 * the stock code. WriteTo sends these under tags 0, 1 and 2, ReadFrom restores them from the same
 * tags, and Display prints them with StringTable labels.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class LHBStockDetailExtReq : ProtocolStruct
    {

        /// <summary>
        /// stUserInfo starts null and both strings start empty until the caller fills them.
        /// </summary>
        public LHBStockDetailExtReq()
        {
        }

        /// <summary>
        /// 用户Session信息
        /// </summary>
        UserInfo __stUserInfo = null;

        
        /// <summary>
        /// 用户Session信息
        /// </summary>
        public UserInfo stUserInfo
        {
            get
            {
                return __stUserInfo;
            }
            set
            {
                __stUserInfo=value;
            }
        }

        /// <summary>
        /// 交易日
        /// </summary>
        string __sDate = string.Empty;

        
        /// <summary>
        /// 交易日
        /// </summary>
        public string sDate
        {
            get
            {
                return __sDate;
            }
            set
            {
                __sDate=value;
            }
        }

        /// <summary>
        /// 股票代码
        /// </summary>
        string __sDtSecCode = string.Empty;

        
        /// <summary>
        /// 股票代码
        /// </summary>
        public string sDtSecCode
        {
            get
            {
                return __sDtSecCode;
            }
            set
            {
                __sDtSecCode=value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            // The order is user, date, code at tags 0 to 2, and it must stay in step with
            // ReadFrom.
            _os.Write(this.stUserInfo, 0);
            _os.Write(this.sDate, 1);
            _os.Write(this.sDtSecCode, 2);

        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The session object is read by type alone, with no current value passed in, and the
            // result replaces stUserInfo.
            this.stUserInfo = _is.Read<UserInfo>(0, false);
            this.sDate = _is.Read(this.sDate, 1, false);
            this.sDtSecCode = _is.Read(this.sDtSecCode, 2, false);

        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            // Session, date and code reuse the same label ids as the history request.
            _ds.Display(this.stUserInfo, StringTable.Get(1628065617));
            _ds.Display(this.sDate, StringTable.Get(1628062214));
            _ds.Display(this.sDtSecCode, StringTable.Get(1628065587));

        }
    }
}
