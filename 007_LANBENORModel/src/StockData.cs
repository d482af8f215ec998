/*
 * Defines five message structs: one stock with its factor values, a day of margin-trading figures,
 * a cached list of those days, and a request and response for a date range. Each struct follows
 * the same pattern. WriteTo sends its fields under fixed integer tags through a
 * ProtocolEncodeStream built on the caller's stream, ReadFrom reads them back by the same tags in
 * the same order, and Display writes them to a StringBuilder. StockDateMarginTradeListCache holds
 * StockDateMarginTrade values as list elements, so any change to the inner struct's fields or tags
 * also affects what the cached list carries.
 */
using LANBENOR.Core.Protocol;
using System;
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
    #region   一篮子交集之后的数据结构（一篮子交集得到值：满足所有条件的股票）
    public sealed class StockData : ProtocolStruct
    {
        public StockData()
        {
        }




        string _sStockCode = string.Empty;
        /// <summary>
        /// 单个股票代码
        /// </summary>
        public string sStockCode
        {
            get
            {
                return _sStockCode;
            }
            set
            {
                _sStockCode = value;
            }
        }


        /// <summary>
        /// This list starts null, so a StockData that never had it assigned or read in passes a
        /// null reference to the stream under tag 1.
        /// </summary>
        List<FactorData> _vtFactorValues;
        /// <summary>
        /// 该股票下的所有因子数
        /// </summary>
        public List<FactorData> vtFactorValues
        {
            get
            {
                return _vtFactorValues;
            }
            set
            {
                _vtFactorValues = value;
            }
        }






        #region Serialization.

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream os = new ProtocolEncodeStream(es);


            os.Write(this.sStockCode, 0);
            // The factor list goes under tag 1 right after the code, and ReadFrom expects the same
            // pairing: code at 0, factors at 1.
            os.Write(this.vtFactorValues, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.sStockCode = _is.Read(this.sStockCode, 0, false);
            this.vtFactorValues = _is.Read(this.vtFactorValues, 1, false);
        }

        public override void Display(StringBuilder _os, Int32 _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

            _ds.Display(sStockCode, l.ej(1628074098));
            _ds.Display(vtFactorValues, l.ej(1628163035));
        }
        #endregion
    }
    #endregion

    /// <summary>
    /// One day of margin-trading figures, carrying both a numeric and a text form of the balance
    /// and of the buy amount.
    /// </summary>
    public sealed class StockDateMarginTrade : ProtocolStruct
    {
        public StockDateMarginTrade()
        {
        }



        /// <summary>
        /// The date is held as a string with no format check, while StockEffectedDateReq uses int
        /// dates, and nothing in these classes converts between the two forms.
        /// </summary>
        string _sOpDate = string.Empty;
        /// <summary>
        /// 日期
        /// </summary>
        public string sOpDate
        {
            get
            {
                return _sOpDate;
            }
            set
            {
                _sOpDate = value;
            }
        }

        /// <summary>
        /// A float keeps about seven significant digits, so a balance in yuan above 16,777,216 is
        /// not always exact; for example, 123,456,789 is stored as 123,456,792. sMarginBalance
        /// travels next to it as text under tag 3.
        /// </summary>
        float _fMarginBalance;
        /// <summary>
        /// 最新数据 融资余额(单位：元)
        /// </summary>
        public float fMarginBalance
        {
            get
            {
                return _fMarginBalance;
            }
            set
            {
                _fMarginBalance = value;
            }
        }

        /// <summary>
        /// This field has the same float range limit as fMarginBalance, and sBuyValue under tag 4
        /// carries the matching text.
        /// </summary>
        float _fBuyValue;
        /// <summary>
        /// 最新数据 融资买入(单位：元)
        /// </summary>
        public float fBuyValue
        {
            get
            {
                return _fBuyValue;
            }
            set
            {
                _fBuyValue = value;
            }
        }

        string _sMarginBalance = string.Empty;
        /// <summary>
        /// 最新数据 融资余额字符串 融资余额(单位：元)
        /// </summary>
        public string sMarginBalance
        {
            get
            {
                return _sMarginBalance;
            }
            set
            {
                _sMarginBalance = value;
            }
        }

        string _sBuyValue = string.Empty;
        /// <summary>
        /// 最新数据 融资数据字符串 融资买入(单位：元)
        /// </summary>
        public string sBuyValue
        {
            get
            {
                return _sBuyValue;
            }
            set
            {
                _sBuyValue = value;
            }
        }


        /// <summary>
        /// The value is in percent units, so a margin balance of 5,000,000 against a float market
        /// value of 100,000,000 is sent as 5, not 0.05. The struct only carries the number; it does
        /// not compute it.
        /// </summary>
        float _fBuyPercent;
        /// <summary>
        /// 融资占比 = 融资余额 / 流通市值 ，单位 %
        /// </summary>
        public float fBuyPercent
        {
            get
            {
                return _fBuyPercent;
            }
            set
            {
                _fBuyPercent = value;
            }
        }


        /// <summary>
        /// This is a share count held as a float, so, like the balances, it loses whole-share
        /// precision above 16,777,216.
        /// </summary>
        float _fSellVolume;
        /// <summary>
        /// 融券余量(单位：股)
        /// </summary>
        public float fSellVolume
        {
            get
            {
                return _fSellVolume;
            }
            set
            {
                _fSellVolume = value;
            }
        }





        #region Serialization.

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream os = new ProtocolEncodeStream(es);


            os.Write(this.sOpDate, 0);
            os.Write(this.fMarginBalance, 1);
            os.Write(this.fBuyValue, 2);
            os.Write(this.sMarginBalance, 3);
            os.Write(this.sBuyValue, 4);

            // The writes run float balance, float buy, string balance, string buy, so the tags do
            // not place each number next to its text. ReadFrom follows the same order.
            os.Write(this.fBuyPercent, 5);
            os.Write(this.fSellVolume, 6);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.sOpDate = _is.Read(this.sOpDate, 0, false);
            this.fMarginBalance = _is.Read(this.fMarginBalance, 1, false);
            this.fBuyValue = _is.Read(this.fBuyValue, 2, false);
            this.sMarginBalance = _is.Read(this.sMarginBalance, 3, false);
            this.sBuyValue = _is.Read(this.sBuyValue, 4, false);

            this.fBuyPercent = _is.Read(this.fBuyPercent, 5, false);
            this.fSellVolume = _is.Read(this.fSellVolume, 6, false);
        }

        public override void Display(StringBuilder _os, Int32 _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

            _ds.Display(sOpDate, l.ej(1628109296));
            _ds.Display(fMarginBalance, l.ej(1628109282));
            _ds.Display(fBuyValue, l.ej(1628109145));
            _ds.Display(sMarginBalance, l.ej(1628163014));
            _ds.Display(sBuyValue, l.ej(1628109111));

            _ds.Display(fBuyPercent, l.ej(1628109129));
            _ds.Display(fSellVolume, l.ej(1628162993));
        }
        #endregion
    }




    public sealed class StockDateMarginTradeListCache : ProtocolStruct
    {
        public StockDateMarginTradeListCache()
        {
        }



        /// <summary>
        /// This list starts null. The cache is only a wrapper that passes this one list under tag
        /// 0, and each element's contents follow whatever StockDateMarginTrade defines.
        /// </summary>
        List<StockDateMarginTrade> _vtStockDateMarginTrade;
        /// <summary>
        /// 融资融券数据
        /// </summary>
        public List<StockDateMarginTrade> vtStockDateMarginTrade
        {
            get
            {
                return _vtStockDateMarginTrade;
            }
            set
            {
                _vtStockDateMarginTrade = value;
            }
        }





        #region Serialization.

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream os = new ProtocolEncodeStream(es);


            os.Write(this.vtStockDateMarginTrade, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.vtStockDateMarginTrade = _is.Read(this.vtStockDateMarginTrade, 0, false);
        }

        public override void Display(StringBuilder _os, Int32 _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

            _ds.Display(vtStockDateMarginTrade, l.ej(1628162975));
        }
        #endregion
    }

    /// <summary>
    /// A request for the dates within a range; both bounds are sent as ints.
    /// </summary>
    public sealed class StockEffectedDateReq : ProtocolStruct
    {
        public StockEffectedDateReq()
        {
        }




        /// <summary>
        /// Both bounds are plain ints that default to 0, and nothing here checks that iBegDate is
        /// not after iEndDate.
        /// </summary>
        int _iBegDate;
        /// <summary>
        /// 开始日期
        /// </summary>
        public int iBegDate
        {
            get
            {
                return _iBegDate;
            }
            set
            {
                _iBegDate = value;
            }
        }


        int _iEndDate;
        /// <summary>
        /// 结束时间
        /// </summary>
        public int iEndDate
        {
            get
            {
                return _iEndDate;
            }
            set
            {
                _iEndDate = value;
            }
        }





        #region Serialization.

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream os = new ProtocolEncodeStream(es);


            os.Write(this.iBegDate, 0);
            os.Write(this.iEndDate, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.iBegDate = _is.Read(this.iBegDate, 0, false);
            this.iEndDate = _is.Read(this.iEndDate, 1, false);
        }

        public override void Display(StringBuilder _os, Int32 _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

            _ds.Display(iBegDate, l.ej(1628099573));
            _ds.Display(iEndDate, l.ej(1628074828));
        }
        #endregion
    }

    public sealed class StockEffectedDateRsp : ProtocolStruct
    {
        public StockEffectedDateRsp()
        {
        }



        /// <summary>
        /// The request gives its bounds as ints, while this response lists dates as strings, so a
        /// caller matching the two must convert one form to the other.
        /// </summary>
        List<string> _vDate;
        /// <summary>
        /// 待生效的日期列表
        /// </summary>
        public List<string> vDate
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


        /// <summary>
        /// The field is declared as Int32 but exposed as int. These are the same type in C#, so no
        /// conversion takes place.
        /// </summary>
        Int32 _iRetCode;
        /// <summary>
        /// 错误码，大于0：错误 0 : 成功 其他业务通用的错误见业务错误码 Enum.BusinessErrCode里面的码值
        /// </summary>
        public int iRetCode
        {
            get
            {
                return _iRetCode;
            }
            set
            {
                _iRetCode = value;
            }
        }




        string _sRetMsg = string.Empty;
        /// <summary>
        /// 错误码非0时的错误信息
        /// </summary>
        public string sRetMsg
        {
            get
            {
                return _sRetMsg;
            }
            set
            {
                _sRetMsg = value;
            }
        }





        #region Serialization.

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream os = new ProtocolEncodeStream(es);


            os.Write(this.vDate, 0);
            // The date list goes first, under tag 0, ahead of the return code. A caller should
            // look at iRetCode before using vDate.
            os.Write(this.iRetCode, 1);
            os.Write(this.sRetMsg, 2);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.vDate = _is.Read(this.vDate, 0, false);
            this.iRetCode = _is.Read(this.iRetCode, 1, false);
            this.sRetMsg = _is.Read(this.sRetMsg, 2, false);
        }

        public override void Display(StringBuilder _os, Int32 _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

            _ds.Display(vDate, l.ej(1628072338));
            _ds.Display(iRetCode, l.ej(1628065528));
            _ds.Display(sRetMsg, l.ej(1628065513));
        }
        #endregion
    }
}
