/*
 * Request for a stock's 龙虎榜 history, carrying the user session, stock code, current trading day
 * and a day count. WriteTo sends these under tags 0 to 3, ReadFrom reads the same tags back, and
 * Display prints them with StringTable labels.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class LHBStockHistoryReq : ProtocolStruct
    {

        /// <summary>
        /// Unlike the other numeric fields in these messages, iDays does not start at zero: its
        /// initializer sets it to 2.
        /// </summary>
        public LHBStockHistoryReq()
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

        /// <summary>
        /// 当前交易日
        /// </summary>
        string __sDate = string.Empty;

        
        /// <summary>
        /// 当前交易日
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
        /// 天数
        /// </summary>
        int __iDays = 2;

        
        /// <summary>
        /// 天数
        /// </summary>
        public int iDays
        {
            get
            {
                return __iDays;
            }
            // There is no range check, so zero or negative counts are stored and sent unchanged.
            set
            {
                __iDays=value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.stUserInfo, 0);
            _os.Write(this.sDtSecCode, 1);
            _os.Write(this.sDate, 2);
            // iDays goes out under tag 3 even when it was never set, so a request built without
            // touching it carries 2.
            _os.Write(this.iDays, 3);

        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The session is decoded by type with no current value passed in, and the result
            // replaces stUserInfo.
            this.stUserInfo = _is.Read<UserInfo>(0, false);
            this.sDtSecCode = _is.Read(this.sDtSecCode, 1, false);
            this.sDate = _is.Read(this.sDate, 2, false);
            // On a fresh object the current iDays of 2 is passed in with the tag, and the decoded
            // value is stored back.
            this.iDays = _is.Read(this.iDays, 3, false);

        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.stUserInfo, StringTable.Get(1628065617));
            _ds.Display(this.sDtSecCode, StringTable.Get(1628065587));
            _ds.Display(this.sDate, StringTable.Get(1628062214));
            _ds.Display(this.iDays, StringTable.Get(1628106156));

        }
    }
}
