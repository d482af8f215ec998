/*
 * Describes one stock's 龙虎榜 appearance on one date. It holds the daily rise, next-day rise,
 * turnover figures, range, amount, board and special reasons, buy, sell and net totals, and the
 * top buying and selling departments. WriteTo and ReadFrom carry sixteen fields under tags 0 to 15
 * in the same order, and Display prints them with StringTable labels. IsThreeDay is computed from
 * sBoardReason on every access. It is not serialized or displayed, so it always follows the
 * current reason text.
 */
using LANBENOR.Core.Protocol;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class LHBStockHistoryItem : ProtocolStruct
    {

        /// <summary>
        /// All doubles start at 0.0, the strings start empty and both department lists start null.
        /// </summary>
        public LHBStockHistoryItem()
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
        /// 当前日期
        /// </summary>
        string __sDate = string.Empty;

        
        /// <summary>
        /// 当前日期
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
        /// 当日涨幅%
        /// </summary>
        float __dRise = 0.0f;

        
        /// <summary>
        /// 当日涨幅%
        /// </summary>
        public float dRise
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
        /// 次日表现：用物理上一只股票的当日涨幅填充次日表现
        /// </summary>
        double __dNextDayRise = 0.0;

        
        /// <summary>
        /// 次日表现：用物理上一只股票的当日涨幅填充次日表现
        /// </summary>
        public double dNextDayRise
        {
            // Nothing in this class derives this value; it holds whatever ReadFrom or a caller
            // stored.
            get
            {
                return __dNextDayRise;
            }
            set
            {
                __dNextDayRise=value;
            }
        }

        /// <summary>
        /// 当日换手率TurnOverRatio
        /// </summary>
        double __dTurnOverRatio = 0.0;

        
        /// <summary>
        /// 当日换手率TurnOverRatio
        /// </summary>
        public double dTurnOverRatio
        {
            get
            {
                return __dTurnOverRatio;
            }
            set
            {
                __dTurnOverRatio=value;
            }
        }

        /// <summary>
        /// 当日流通换手率RealTurnOverRatio
        /// </summary>
        double __dRealTurnOverRatio = 0.0;

        
        /// <summary>
        /// 当日流通换手率RealTurnOverRatio
        /// </summary>
        public double dRealTurnOverRatio
        {
            get
            {
                return __dRealTurnOverRatio;
            }
            set
            {
                __dRealTurnOverRatio=value;
            }
        }

        /// <summary>
        /// 当日振幅UpDownRange 
        /// </summary>
        double __dUpDownRange = 0.0;

        
        /// <summary>
        /// 当日振幅UpDownRange 
        /// </summary>
        public double dUpDownRange
        {
            get
            {
                return __dUpDownRange;
            }
            set
            {
                __dUpDownRange=value;
            }
        }

        /// <summary>
        /// 当日成交额Amount
        /// </summary>
        double __dAmount = 0.0;

        
        /// <summary>
        /// 当日成交额Amount
        /// </summary>
        public double dAmount
        {
            get
            {
                return __dAmount;
            }
            set
            {
                __dAmount=value;
            }
        }

        /// <summary>
        /// 榜单上榜原因
        /// </summary>
        string __sBoardReason = string.Empty;

        
        /// <summary>
        /// 榜单上榜原因
        /// </summary>
        public string sBoardReason
        {
            get
            {
                return __sBoardReason;
            }
            // Changing this text also changes IsThreeDay, which re-reads it on every access.
            set
            {
                __sBoardReason=value;
            }
        }

        /// <summary>
        /// 特殊上榜原因
        /// </summary>
        string __sSpecialReason = string.Empty;

        
        /// <summary>
        /// 特殊上榜原因
        /// </summary>
        public string sSpecialReason
        {
            get
            {
                return __sSpecialReason;
            }
            set
            {
                __sSpecialReason=value;
            }
        }

        /// <summary>
        /// 买入总额
        /// </summary>
        double __dBuyTotal = 0.0;

        
        /// <summary>
        /// 买入总额
        /// </summary>
        public double dBuyTotal
        {
            get
            {
                return __dBuyTotal;
            }
            set
            {
                // The buy and sell totals are stored on their own, and setting them does not
                // update dNetBalance.
                __dBuyTotal=value;
            }
        }

        /// <summary>
        /// 卖出总额
        /// </summary>
        double __dSellTotal = 0.0;

        
        /// <summary>
        /// 卖出总额
        /// </summary>
        public double dSellTotal
        {
            get
            {
                return __dSellTotal;
            }
            set
            {
                __dSellTotal=value;
            }
        }

        /// <summary>
        /// 净买额
        /// </summary>
        double __dNetBalance = 0.0;

        
        /// <summary>
        /// 净买额
        /// </summary>
        public double dNetBalance
        {
            get
            {
                return __dNetBalance;
            }
            set
            {
                // The value is stored as given and is not checked against dBuyTotal minus
                // dSellTotal. For example, totals of 500 and 300 with a net of 0 are kept exactly
                // as set.
                __dNetBalance=value;
            }
        }

        /// <summary>
        /// 买入前五
        /// </summary>
        List<LHBDepartmentHistoryItem> __vDepartmentBuy = null;

        
        /// <summary>
        /// 买入前五
        /// </summary>
        public List<LHBDepartmentHistoryItem> vDepartmentBuy
        {
            get
            {
                return __vDepartmentBuy;
            }
            set
            {
                // Any number of entries is accepted; the list is not cut down to five.
                __vDepartmentBuy=value;
            }
        }

        /// <summary>
        /// 卖出前五
        /// </summary>
        List<LHBDepartmentHistoryItem> __vDepartmentSell = null;

        
        /// <summary>
        /// 卖出前五
        /// </summary>
        public List<LHBDepartmentHistoryItem> vDepartmentSell
        {
            get
            {
                return __vDepartmentSell;
            }
            set
            {
                __vDepartmentSell=value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            // Tags run from 0 to 15. dRise at tag 3 is a float, while the other numeric fields are
            // doubles.
            _os.Write(this.sDtSecCode, 0);
            _os.Write(this.sSecName, 1);
            _os.Write(this.sDate, 2);
            _os.Write(this.dRise, 3);
            _os.Write(this.dNextDayRise, 4);
            _os.Write(this.dTurnOverRatio, 5);
            _os.Write(this.dRealTurnOverRatio, 6);
            _os.Write(this.dUpDownRange, 7);
            _os.Write(this.dAmount, 8);
            _os.Write(this.sBoardReason, 9);
            _os.Write(this.sSpecialReason, 10);
            _os.Write(this.dBuyTotal, 11);
            _os.Write(this.dSellTotal, 12);
            _os.Write(this.dNetBalance, 13);
            // The two department lists occupy the last tags, 14 and 15.
            _os.Write(this.vDepartmentBuy, 14);
            _os.Write(this.vDepartmentSell, 15);

        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Reads mirror WriteTo tag for tag; each one passes in the current value and assigns
            // the decoded result back.
            this.sDtSecCode = _is.Read(this.sDtSecCode, 0, false);
            this.sSecName = _is.Read(this.sSecName, 1, false);
            this.sDate = _is.Read(this.sDate, 2, false);
            this.dRise = _is.Read(this.dRise, 3, false);
            this.dNextDayRise = _is.Read(this.dNextDayRise, 4, false);
            this.dTurnOverRatio = _is.Read(this.dTurnOverRatio, 5, false);
            this.dRealTurnOverRatio = _is.Read(this.dRealTurnOverRatio, 6, false);
            this.dUpDownRange = _is.Read(this.dUpDownRange, 7, false);
            this.dAmount = _is.Read(this.dAmount, 8, false);
            this.sBoardReason = _is.Read(this.sBoardReason, 9, false);
            this.sSpecialReason = _is.Read(this.sSpecialReason, 10, false);
            this.dBuyTotal = _is.Read(this.dBuyTotal, 11, false);
            this.dSellTotal = _is.Read(this.dSellTotal, 12, false);
            this.dNetBalance = _is.Read(this.dNetBalance, 13, false);
            // Both department lists are read through the generic overload typed on
            // LHBDepartmentHistoryItem, and each result replaces the list held before.
            this.vDepartmentBuy = _is.Read<LHBDepartmentHistoryItem>(this.vDepartmentBuy, 14, false);
            this.vDepartmentSell = _is.Read<LHBDepartmentHistoryItem>(this.vDepartmentSell, 15, false);

        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            // Only the sixteen serialized fields are printed; IsThreeDay does not appear.
            _ds.Display(this.sDtSecCode, StringTable.Get(1628065587));
            _ds.Display(this.sSecName, StringTable.Get(1628065405));
            _ds.Display(this.sDate, StringTable.Get(1628062214));
            _ds.Display(this.dRise, StringTable.Get(1628099044));
            _ds.Display(this.dNextDayRise, StringTable.Get(1628106089));
            _ds.Display(this.dTurnOverRatio, StringTable.Get(1628106070));
            _ds.Display(this.dRealTurnOverRatio, StringTable.Get(1628106049));
            _ds.Display(this.dUpDownRange, StringTable.Get(1628106024));
            _ds.Display(this.dAmount, StringTable.Get(1628106005));
            _ds.Display(this.sBoardReason, StringTable.Get(1628105991));
            _ds.Display(this.sSpecialReason, StringTable.Get(1628106228));
            _ds.Display(this.dBuyTotal, StringTable.Get(1628106207));
            _ds.Display(this.dSellTotal, StringTable.Get(1628106191));
            _ds.Display(this.dNetBalance, StringTable.Get(1628106174));
            _ds.Display(this.vDepartmentBuy, StringTable.Get(1628099394));
            _ds.Display(this.vDepartmentSell, StringTable.Get(1628099373));

        }

        /// <summary>
        /// 是否三日内上榜
        /// </summary>
        public bool IsThreeDay
        {
            // For a null or empty sBoardReason this returns false without looking anything up. The
            // IsNullOrEmpty test must stay first, because && then stops before Contains could be
            // called on null. Otherwise the result is true only when the reason contains the
            // marker text from StringTable, using string.Contains's ordinal, case-sensitive match.
            get
            {
                return !string.IsNullOrEmpty(this.sBoardReason) && this.sBoardReason.Contains(StringTable.Get(1628106106));
            }
        }

    }
}
