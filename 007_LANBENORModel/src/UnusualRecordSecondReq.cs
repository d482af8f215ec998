/*
 * Builds a change-record query of three integers (a date, a cutoff second and a row count) and
 * serializes them under tags 0, 1 and 2. The defaults are 0, 150000 and 1000, so a request sent
 * without any setter calls writes exactly those values. ReadFrom reads the same three tags back in
 * the same order, and Display prints them by name.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    ///  异动记录请求-二代协议
    /// </summary>
    public sealed class UnusualRecordSecondReq : ProtocolStruct
    {
        /// <summary>
        ///  日期-YYYYMMDD格式的当前日期,当前日期当天请求就传 0,查询最近历史记录就传-1
        /// </summary>
        private int _iDate =0;
        /// <summary>
        ///  从当前交易日的0秒开始计算客户端需要的历史记录截至时间为nSecond，注意此参数不是固定时间点，服务器根据不同的赛股个数计算
        /// </summary>
        private int _iMaxSecond = 150000;
        /// <summary>
        ///  请求返回记录数
        /// </summary>
        private int _iRows = 1000;
        
        ///<summary>
        ///日期-YYYYMMDD格式的当前日期,当前日期当天请求就传 0,查询最近历史记录就传-1
        ///</summary>
        public int iDate
        {
            // The class passes iDate through unchanged, with no check that it is 0, -1 or an
            // eight-digit date.
            get
            {
                return _iDate;
            }
            set
            {
                this._iDate = value;
            }
        }
        ///<summary>
        ///从当前交易日的0秒开始计算客户端需要的历史记录截至时间为nSecond，注意此参数不是固定时间点，服务器根据不同的赛股个数计算
        ///</summary>
        public int iMaxSecond
        {
            get
            {
                return _iMaxSecond;
            }
            set
            {
                this._iMaxSecond = value;
            }
        }
        ///<summary>
        ///请求返回记录数
        ///</summary>
        public int iRows
        {
            // iRows is sent as given; nothing here limits it or rejects zero or negative counts.
            get
            {
                return _iRows;
            }
            set
            {
                this._iRows = value;
            }
        }
        ///<summary>
        ///序列化输出
        ///</summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            var _os = new ProtocolEncodeStream(es);
            _os.Write(iDate, 0);
            _os.Write(iMaxSecond, 1);
            _os.Write(iRows, 2);
        }
        ///<summary>
        ///序列化输入
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Each Read gets the current value (the field default on a fresh object), the tag
            // WriteTo used and false, and its result replaces the property.
            iDate = _is.Read(iDate, 0, false);
            iMaxSecond = _is.Read(iMaxSecond, 1, false);
            iRows = _is.Read(iRows, 2, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            var _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(iDate, "iDate");
            _ds.Display(iMaxSecond, "iMaxSecond");
            _ds.Display(iRows, "iRows");
        }
    }
}
