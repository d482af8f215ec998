/*
 * Carries the full 龙虎榜 stock list for one trading day. LHBStockListAllRsp holds a return code, a
 * message, the date and a list of LHBStockListAllItem rows. Each row holds a stock's code, name,
 * reason type, tag name, rise, net buy amount and net buy ratio. Both classes follow the same
 * pattern: WriteTo writes fields under fixed tags, ReadFrom reads them back under the same tags,
 * and Display prints them with StringTable labels. The row list starts null until it is decoded or
 * set.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class LHBStockListAllRsp : ProtocolStruct
    {

        /// <summary>
        /// The return code starts at 0 and the row list at null, so a fresh object holds a success
        /// code and no rows until it is filled.
        /// </summary>
        public LHBStockListAllRsp()
        {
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
        /// 数据
        /// </summary>
        List<LHBStockListAllItem> __vLHBStock = null;

        
        /// <summary>
        /// 数据
        /// </summary>
        public List<LHBStockListAllItem> vLHBStock
        {
            get
            {
                return __vLHBStock;
            }
            set
            {
                __vLHBStock=value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            // The response uses tags 0 to 3, with the return code and message first, and ReadFrom
            // must match them.
            _os.Write(this.iRetCode, 0);
            _os.Write(this.sRetMsg, 1);
            _os.Write(this.sDate, 2);
            // The whole row list is a single field under tag 3.
            _os.Write(this.vLHBStock, 3);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.iRetCode = _is.Read(this.iRetCode, 0, false);
            this.sRetMsg = _is.Read(this.sRetMsg, 1, false);
            this.sDate = _is.Read(this.sDate, 2, false);
            // Rows are decoded through the generic overload typed on LHBStockListAllItem, and the
            // result replaces the list held before.
            this.vLHBStock = _is.Read<LHBStockListAllItem>(this.vLHBStock, 3, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.iRetCode, StringTable.Get(1628065528));
            _ds.Display(this.sRetMsg, StringTable.Get(1628065513));
            _ds.Display(this.sDate, StringTable.Get(1628062214));
            _ds.Display(this.vLHBStock, StringTable.Get(1628106128));
        }
    }

    /// <summary>
    /// One row of the day's list, written under its own tags 0 to 6.
    /// </summary>
    public sealed class LHBStockListAllItem : ProtocolStruct
    {

        /// <summary>
        /// Strings start empty, and eReasonType and the three doubles start at zero.
        /// </summary>
        public LHBStockListAllItem()
        {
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
        /// 名称
        /// </summary>
        string __sSecName = string.Empty;

        
        /// <summary>
        /// 名称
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
        /// 上榜类型
        /// </summary>
        int __eReasonType = 0;

        
        /// <summary>
        /// 上榜类型
        /// </summary>
        public int eReasonType
        {
            get
            {
                return __eReasonType;
            }
            // The value is kept as a plain int, and any value is stored without checking it
            // against known reason types.
            set
            {
                __eReasonType=value;
            }
        }

        /// <summary>
        /// 标签名称
        /// </summary>
        string __sTagName = string.Empty;

        
        /// <summary>
        /// 标签名称
        /// </summary>
        public string sTagName
        {
            get
            {
                return __sTagName;
            }
            set
            {
                __sTagName=value;
            }
        }

        /// <summary>
        /// 涨幅
        /// </summary>
        double __dRise = 0.0;

        
        /// <summary>
        /// 涨幅
        /// </summary>
        public double dRise
        {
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
        /// 净买额
        /// </summary>
        double __dNetBuyAmount = 0.0;

        
        /// <summary>
        /// 净买额
        /// </summary>
        public double dNetBuyAmount
        {
            get
            {
                return __dNetBuyAmount;
            }
            set
            {
                __dNetBuyAmount=value;
            }
        }

        /// <summary>
        /// 净买额占比
        /// </summary>
        double __dNetBuyRatio = 0.0;

        
        /// <summary>
        /// 净买额占比
        /// </summary>
        public double dNetBuyRatio
        {
            get
            {
                return __dNetBuyRatio;
            }
            set
            {
                // The ratio is stored as given and is not derived from dNetBuyAmount.
                __dNetBuyRatio=value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            // Tags run from 0 to 6 in the order code, name, reason type, tag name, rise, net
            // amount, net ratio, and ReadFrom must use the same numbers.
            _os.Write(this.sDtSecCode, 0);
            _os.Write(this.sSecName, 1);
            _os.Write(this.eReasonType, 2);
            _os.Write(this.sTagName, 3);
            _os.Write(this.dRise, 4);
            _os.Write(this.dNetBuyAmount, 5);
            _os.Write(this.dNetBuyRatio, 6);

        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Each read passes in the current value with its tag and stores the decoded result
            // back.
            this.sDtSecCode = _is.Read(this.sDtSecCode, 0, false);
            this.sSecName = _is.Read(this.sSecName, 1, false);
            this.eReasonType = _is.Read(this.eReasonType, 2, false);
            this.sTagName = _is.Read(this.sTagName, 3, false);
            this.dRise = _is.Read(this.dRise, 4, false);
            this.dNetBuyAmount = _is.Read(this.dNetBuyAmount, 5, false);
            this.dNetBuyRatio = _is.Read(this.dNetBuyRatio, 6, false);

        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            // Code, name, reason type and rise reuse the label ids of LHBStockListIdleMoneyItem,
            // so editing one of those StringTable entries changes both displays.
            _ds.Display(this.sDtSecCode, StringTable.Get(1628065587));
            _ds.Display(this.sSecName, StringTable.Get(1628065405));
            _ds.Display(this.eReasonType, StringTable.Get(1628098841));
            _ds.Display(this.sTagName, StringTable.Get(1628048935));
            _ds.Display(this.dRise, StringTable.Get(1628099044));
            _ds.Display(this.dNetBuyAmount, StringTable.Get(1628098995));
            _ds.Display(this.dNetBuyRatio, StringTable.Get(1628106112));

        }
    }
}
