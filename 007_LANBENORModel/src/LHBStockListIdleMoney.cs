/*
 * Groups 龙虎榜 stocks under a named 游资 entry. LHBStockListIdleMoneyDayItem holds a name, an ID and a
 * list of LHBStockListIdleMoneyItem rows. Each row records a stock's code, name, reason type,
 * rise, department name and code, and its buy and sell amounts. Both classes encode their fields
 * under fixed tags in WriteTo, decode the same tags in ReadFrom, and print them with StringTable
 * labels in Display. In the day item the tags do not follow declaration order: the stock list is
 * tag 1 and the ID is tag 2, so a new field must take an unused tag rather than one based on where
 * the property sits.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class LHBStockListIdleMoneyDayItem : ProtocolStruct
    {

        /// <summary>
        /// sIdleMoneyName and sIdleID start empty, and vStock starts null.
        /// </summary>
        public LHBStockListIdleMoneyDayItem()
        {
        }

        /// <summary>
        /// 名称
        /// </summary>
        string __sIdleMoneyName = string.Empty;

        
        /// <summary>
        /// 名称
        /// </summary>
        public string sIdleMoneyName
        {
            get
            {
                return __sIdleMoneyName;
            }
            set
            {
                __sIdleMoneyName=value;
            }
        }

        /// <summary>
        /// 游资ID
        /// </summary>
        string __sIdleID = string.Empty;

        
        /// <summary>
        /// 游资ID
        /// </summary>
        public string sIdleID
        {
            get
            {
                return __sIdleID;
            }
            set
            {
                __sIdleID=value;
            }
        }

        /// <summary>
        /// 股票列表
        /// </summary>
        List<LHBStockListIdleMoneyItem> __vStock = null;

        
        /// <summary>
        /// 股票列表
        /// </summary>
        public List<LHBStockListIdleMoneyItem> vStock
        {
            get
            {
                return __vStock;
            }
            // Assigning a list stores the reference, and a null list is accepted.
            set
            {
                __vStock=value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.sIdleMoneyName, 0);
            // Writes go in tag order, so vStock at tag 1 is written before sIdleID at tag 2 even
            // though sIdleID is declared first.
            _os.Write(this.vStock, 1);
            _os.Write(this.sIdleID, 2);

        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.sIdleMoneyName = _is.Read(this.sIdleMoneyName, 0, false);
            // ReadFrom keeps the same 0, 1, 2 order as WriteTo, reading the stock list before the
            // ID.
            this.vStock = _is.Read<LHBStockListIdleMoneyItem>(this.vStock, 1, false);
            this.sIdleID = _is.Read(this.sIdleID, 2, false);

        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            // Display also follows tag order, so the ID is printed last.
            _ds.Display(this.sIdleMoneyName, StringTable.Get(1628048971));
            _ds.Display(this.vStock, StringTable.Get(1628073532));
            _ds.Display(this.sIdleID, StringTable.Get(1628099558));

        }
    }

    /// <summary>
    /// One stock row under a 游资 entry, written under its own tags 0 to 7 in declaration order.
    /// </summary>
    public sealed class LHBStockListIdleMoneyItem : ProtocolStruct
    {

        /// <summary>
        /// All strings start empty and all the numbers start at zero.
        /// </summary>
        public LHBStockListIdleMoneyItem()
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
            set
            {
                __eReasonType=value;
            }
        }

        /// <summary>
        /// 涨幅%
        /// </summary>
        double __dRise = 0.0;

        
        /// <summary>
        /// 涨幅%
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
        /// 卖出游资所属营业部
        /// </summary>
        string __sCompanyName = string.Empty;

        
        /// <summary>
        /// 卖出游资所属营业部
        /// </summary>
        public string sCompanyName
        {
            get
            {
                return __sCompanyName;
            }
            set
            {
                __sCompanyName=value;
            }
        }

        /// <summary>
        /// 买入额
        /// </summary>
        double __dBuyAmount = 0.0;

        
        /// <summary>
        /// 买入额
        /// </summary>
        public double dBuyAmount
        {
            get
            {
                return __dBuyAmount;
            }
            set
            {
                // Buy and sell amounts are stored separately and the row keeps no net figure. A
                // caller that needs one subtracts them: for example, 800 bought and 300 sold gives
                // 500.
                __dBuyAmount=value;
            }
        }

        /// <summary>
        /// 卖出额
        /// </summary>
        double __dSellAmount = 0.0;

        
        /// <summary>
        /// 卖出额
        /// </summary>
        public double dSellAmount
        {
            get
            {
                return __dSellAmount;
            }
            set
            {
                __dSellAmount=value;
            }
        }

        /// <summary>
        /// 营业部代码
        /// </summary>
        string __sCompanyCode = string.Empty;

        
        /// <summary>
        /// 营业部代码
        /// </summary>
        public string sCompanyCode
        {
            get
            {
                return __sCompanyCode;
            }
            set
            {
                // The department code is declared and tagged last, at 7, after the amounts, rather
                // than next to sCompanyName at tag 4.
                __sCompanyCode=value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            // Each tag here must match ReadFrom; for example, sCompanyName at tag 4 is read back
            // only from tag 4.
            _os.Write(this.sDtSecCode, 0);
            _os.Write(this.sSecName, 1);
            _os.Write(this.eReasonType, 2);
            _os.Write(this.dRise, 3);
            _os.Write(this.sCompanyName, 4);
            _os.Write(this.dBuyAmount, 5);
            _os.Write(this.dSellAmount, 6);
            _os.Write(this.sCompanyCode, 7);

        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Each read passes in the current value with its tag and stores the decoded result
            // back.
            this.sDtSecCode = _is.Read(this.sDtSecCode, 0, false);
            this.sSecName = _is.Read(this.sSecName, 1, false);
            this.eReasonType = _is.Read(this.eReasonType, 2, false);
            this.dRise = _is.Read(this.dRise, 3, false);
            this.sCompanyName = _is.Read(this.sCompanyName, 4, false);
            this.dBuyAmount = _is.Read(this.dBuyAmount, 5, false);
            this.dSellAmount = _is.Read(this.dSellAmount, 6, false);
            this.sCompanyCode = _is.Read(this.sCompanyCode, 7, false);

        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            // Code, name, reason type and rise share their label ids with LHBStockListAllItem,
            // while the company and amount fields use ids of their own.
            _ds.Display(this.sDtSecCode, StringTable.Get(1628065587));
            _ds.Display(this.sSecName, StringTable.Get(1628065405));
            _ds.Display(this.eReasonType, StringTable.Get(1628098841));
            _ds.Display(this.dRise, StringTable.Get(1628099044));
            _ds.Display(this.sCompanyName, StringTable.Get(1628049011));
            _ds.Display(this.dBuyAmount, StringTable.Get(1628098823));
            _ds.Display(this.dSellAmount, StringTable.Get(1628105837));
            _ds.Display(this.sCompanyCode, StringTable.Get(1628049286));

        }
    }
}
