/*
 * Response for one stock's 龙虎榜 detail. It carries the date, code, name, latest price, change, a
 * map of department trading info, the recent list dates, and a return code with message. WriteTo
 * encodes the nine fields under tags 0 to 8, ReadFrom decodes the same tags, and the two sets of
 * tags must be kept identical. Display prints each field with a label looked up in StringTable.
 * mDepartment and vDate start null and are set only by ReadFrom or a caller.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class LHBStockDetailExtRsp : ProtocolStruct
    {

        /// <summary>
        /// Nothing is allocated here, so the department map and the date list stay null.
        /// </summary>
        public LHBStockDetailExtRsp()
        {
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

        /// <summary>
        /// 股票名称
        /// </summary>
        string __sSecName = string.Empty;

        
        /// <summary>
        /// 股票名称
        /// </summary>
        public string sSecName
        {
            get
            {
                return __sSecName;
            }
            set
            {
                __sSecName=value;
            }
        }

        /// <summary>
        /// 最新价
        /// </summary>
        float __fNow = 0.0f;

        
        /// <summary>
        /// 最新价
        /// </summary>
        public float fNow
        {
            get
            {
                return __fNow;
            }
            set
            {
                __fNow=value;
            }
        }

        /// <summary>
        /// 涨幅%
        /// </summary>
        float __dRise = 0.0f;

        
        /// <summary>
        /// 涨幅%
        /// </summary>
        public float dRise
        {
            // The change is stored as a float in this message, while the history and list items
            // keep theirs as double.
            get
            {
                return __dRise;
            }
            set
            {
                __dRise=value;
            }
        }

        /// <summary>
        /// 营业部交易信息列表。key为0时，代表机构专用
        /// </summary>
        Dictionary<int, LHBDepartmentTransInfo> __mDepartment = null;

        
        /// <summary>
        /// 营业部交易信息列表。key为0时，代表机构专用
        /// </summary>
        public Dictionary<int, LHBDepartmentTransInfo> mDepartment
        {
            get
            {
                return __mDepartment;
            }
            // Any map can be assigned, including null or an empty map; key 0 is stored like any
            // other key.
            set
            {
                __mDepartment=value;
            }
        }

        /// <summary>
        /// 龙虎榜最近60天日期列表
        /// </summary>
        List<string> __vDate = null;

        
        /// <summary>
        /// 龙虎榜最近60天日期列表
        /// </summary>
        public List<string> vDate
        {
            get
            {
                return __vDate;
            }
            set
            {
                __vDate=value;
            }
        }

        /// <summary>
        /// 0-成功，其他失败
        /// </summary>
        int __iRetCode = 0;

        
        /// <summary>
        /// 0-成功，其他失败
        /// </summary>
        public int iRetCode
        {
            get
            {
                return __iRetCode;
            }
            set
            {
                __iRetCode=value;
            }
        }

        /// <summary>
        /// 成功或失败时的提示字符串
        /// </summary>
        string __sRetMsg = string.Empty;

        
        /// <summary>
        /// 成功或失败时的提示字符串
        /// </summary>
        public string sRetMsg
        {
            get
            {
                return __sRetMsg;
            }
            set
            {
                __sRetMsg=value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.sDate, 0);
            _os.Write(this.sDtSecCode, 1);
            _os.Write(this.sSecName, 2);
            _os.Write(this.fNow, 3);
            _os.Write(this.dRise, 4);
            // The whole department map is a single field under tag 5.
            _os.Write(this.mDepartment, 5);
            _os.Write(this.vDate, 6);
            // The return code and message take the last two tags, 7 and 8, after all the payload
            // fields.
            _os.Write(this.iRetCode, 7);
            _os.Write(this.sRetMsg, 8);

        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Each read passes in the current value with its tag and stores the decoded result
            // back.
            this.sDate = _is.Read(this.sDate, 0, false);
            this.sDtSecCode = _is.Read(this.sDtSecCode, 1, false);
            this.sSecName = _is.Read(this.sSecName, 2, false);
            this.fNow = _is.Read(this.fNow, 3, false);
            this.dRise = _is.Read(this.dRise, 4, false);
            // The map read is typed on both its key and its value, int and LHBDepartmentTransInfo,
            // to match the declared dictionary.
            this.mDepartment = _is.Read<int, LHBDepartmentTransInfo>(this.mDepartment, 5, false);
            // vDate is read as a list of strings, and the result replaces any list already held.
            this.vDate = _is.Read<string>(this.vDate, 6, false);
            this.iRetCode = _is.Read(this.iRetCode, 7, false);
            this.sRetMsg = _is.Read(this.sRetMsg, 8, false);

        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            // Date, code, name, return code and message reuse label ids shared with other LHB
            // messages, so editing one of those StringTable entries changes all of them.
            _ds.Display(this.sDate, StringTable.Get(1628062214));
            _ds.Display(this.sDtSecCode, StringTable.Get(1628065587));
            _ds.Display(this.sSecName, StringTable.Get(1628065405));
            _ds.Display(this.fNow, StringTable.Get(1628073376));
            _ds.Display(this.dRise, StringTable.Get(1628099044));
            _ds.Display(this.mDepartment, StringTable.Get(1628099212));
            _ds.Display(this.vDate, StringTable.Get(1628072338));
            _ds.Display(this.iRetCode, StringTable.Get(1628065528));
            _ds.Display(this.sRetMsg, StringTable.Get(1628065513));

        }
    }
}
