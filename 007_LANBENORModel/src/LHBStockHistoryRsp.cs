/*
 * Response to a stock's 龙虎榜 history request. It holds a return code and message, the stock's code
 * and name, the next trading date, a list of LHBStockHistoryItem rows and a list of trading dates.
 * Here the return code and message take the first tags, 0 and 1, and the payload follows under
 * tags 2 to 6. WriteTo and ReadFrom must keep these tags in step, and Display prints the same
 * seven fields with StringTable labels. Both lists start null and are set only by ReadFrom or a
 * caller.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class LHBStockHistoryRsp : ProtocolStruct
    {

        public LHBStockHistoryRsp()
        {
        }

        /// <summary>
        /// 0-成功，其他-失败
        /// </summary>
        int __iRetCode = 0;

        
        /// <summary>
        /// 0-成功，其他-失败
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
        /// 下一交易日，考虑节假日
        /// </summary>
        string __sNextDate = string.Empty;

        
        /// <summary>
        /// 下一交易日，考虑节假日
        /// </summary>
        public string sNextDate
        {
            get
            {
                return __sNextDate;
            }
            // This is a plain stored string, and nothing in this class works out the next trading
            // day.
            set
            {
                __sNextDate=value;
            }
        }

        /// <summary>
        /// vLHBStock
        /// </summary>
        List<LHBStockHistoryItem> __vLHBStock = null;

        
        /// <summary>
        /// vLHBStock
        /// </summary>
        public List<LHBStockHistoryItem> vLHBStock
        {
            get
            {
                return __vLHBStock;
            }
            // Assigning a list stores the reference, so later changes made through that same list
            // object show up here.
            set
            {
                __vLHBStock=value;
            }
        }

        /// <summary>
        /// 交易日
        /// </summary>
        List<string> __vDate = null;

        
        /// <summary>
        /// 交易日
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

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            // The return code and message lead the wire layout at tags 0 and 1.
            _os.Write(this.iRetCode, 0);
            _os.Write(this.sRetMsg, 1);
            _os.Write(this.sDtSecCode, 2);
            _os.Write(this.sSecName, 3);
            _os.Write(this.sNextDate, 4);
            _os.Write(this.vLHBStock, 5);
            _os.Write(this.vDate, 6);

        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Each read passes in the current value with its tag and stores the decoded result
            // back.
            this.iRetCode = _is.Read(this.iRetCode, 0, false);
            this.sRetMsg = _is.Read(this.sRetMsg, 1, false);
            this.sDtSecCode = _is.Read(this.sDtSecCode, 2, false);
            this.sSecName = _is.Read(this.sSecName, 3, false);
            this.sNextDate = _is.Read(this.sNextDate, 4, false);
            // Rows are decoded through the generic overload typed on LHBStockHistoryItem, and the
            // result replaces any list held before.
            this.vLHBStock = _is.Read<LHBStockHistoryItem>(this.vLHBStock, 5, false);
            // The trading dates are read as a plain list of strings under tag 6.
            this.vDate = _is.Read<string>(this.vDate, 6, false);

        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.iRetCode, StringTable.Get(1628065528));
            _ds.Display(this.sRetMsg, StringTable.Get(1628065513));
            _ds.Display(this.sDtSecCode, StringTable.Get(1628065587));
            _ds.Display(this.sSecName, StringTable.Get(1628065405));
            _ds.Display(this.sNextDate, StringTable.Get(1628106144));
            // The label id for vLHBStock is also used by LHBStockListAllRsp for its list of the
            // same name.
            _ds.Display(this.vLHBStock, StringTable.Get(1628106128));
            _ds.Display(this.vDate, StringTable.Get(1628072338));

        }
    }
}
