/*
 * Requests and returns a list of dates for the strategy's signals. DuoKongCalendarReq selects the
 * kind of date through iType, limits the range by a start year and an end year, and selects the
 * signal family through iStockType. DuoKongCalendarRsp answers with a flat list of integer dates.
 * Both classes write and read their fields under matching tags and display them in the same order.
 */
using System;
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    [Serializable]
    public sealed class DuoKongCalendarReq : ProtocolStruct
    {
        Int32 _iType;
        /// <summary>
        /// The years are plain integers sent as given. Nothing checks that iBegYear is not after
        /// iEndYear, and both are 0 in a new request.
        /// </summary>
        Int32 _iBegYear;
        Int32 _iEndYear;
        /// <summary>
        /// Unlike the other fields, this one starts at 1 rather than 0. A request sent without
        /// setting it selects value 1 of the two listed on the property, so a caller wanting 0 must
        /// set it explicitly.
        /// </summary>
        Int32 _iStockType = 1;

        public DuoKongCalendarReq()
        {
        }

        /// <summary>
        ///0-买卖点交易日区间，1-60日变单日，2-超额收益单日
        /// </summary>
        public Int32 iType //0-买卖点交易日区间，1-60日变单日，2-超额收益单日
        {
            get
            {
                return _iType;
            }
            set
            {
                _iType = value;
            }
        }

        /// <summary>
        ///起始年份
        /// </summary>
        public Int32 iBegYear
        {
            get
            {
                return _iBegYear;
            }
            set
            {
                _iBegYear = value;
            }
        }

        /// <summary>
        ///截至年份
        /// </summary>
        public Int32 iEndYear
        {
            get
            {
                return _iEndYear;
            }
            set
            {
                _iEndYear = value;
            }
        }

        /// <summary>
        ///区分是哪个买卖点(0-买卖点，1-多空策略)
        /// </summary>
        public Int32 iStockType //区分是哪个买卖点(0-买卖点，1-多空策略)
        {
            get
            {
                return _iStockType;
            }
            set
            {
                _iStockType = value;
            }
        }

        /** write to **/
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream os = new ProtocolEncodeStream(es);
            // Tags 0 to 3 follow the property order and must match ReadFrom.
            os.Write(iType, 0);
            os.Write(iBegYear, 1);
            os.Write(iEndYear, 2);
            os.Write(iStockType, 3);
        }

        /** read from **/
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            iType = _is.Read(iType, 0, false);
            iBegYear = _is.Read(iBegYear, 1, false);
            iEndYear = _is.Read(iEndYear, 2, false);
            // Because the current value is passed into Read, a new request supplies 1 here, while
            // the other three fields supply 0.
            iStockType = _is.Read(iStockType, 3, false);
        }

        /** display **/
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(iType, "iType");
            _ds.Display(iBegYear, "iBegYear");
            _ds.Display(iEndYear, "iEndYear");
            _ds.Display(iStockType, "iStockType");
        }
    }

    [Serializable]
    public sealed class DuoKongCalendarRsp : ProtocolStruct
    {
        /// <summary>
        /// The list starts null. Dates are stored as plain integers in that digit order, so a later
        /// day always gives a larger number and sorting the integers sorts the dates.
        /// </summary>
        List<Int32> _vDate;

        public DuoKongCalendarRsp()
        {
        }

        /// <summary>
        ///日期(yyyymmdd)
        /// </summary>
        public List<Int32> vDate
        {
            get
            {
                return _vDate;
            }
            set
            {
                _vDate = value;
            }
        }

        /** write to **/
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream os = new ProtocolEncodeStream(es);
            os.Write(vDate, 0);
        }

        /** read from **/
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            vDate = _is.Read(vDate, 0, false);
        }

        /** display **/
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(vDate, "vDate");
        }
    }
}
