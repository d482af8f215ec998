/*
 * Models a price-change query: StockExponentReq sends a list of stock codes with one date, and
 * StockExponentRsp returns a list of StockExponentItem values together with a return code and
 * message. Each item pairs the previous close with the latest price for a code and date; any
 * change figure is left to be worked out from those two prices. All three types write their fields
 * under fixed integer tags, read them back by the same tags in the same order, and print them
 * through a ProtocolDisplayer.
 */
using LANBENOR.Core.Protocol;
using System;
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
    /// <summary>
    /// 股票涨跌幅（前一天收盘价施加给最新价）
    /// </summary>
    public sealed class StockExponentItem : ProtocolStruct
    {
        public StockExponentItem()
        {
        }




        string _sDtSecCode = string.Empty;
        /// <summary>
        /// 代码
        /// </summary>
        public string sDtSecCode
        {
            get
            {
                return _sDtSecCode;
            }
            set
            {
                _sDtSecCode = value;
            }
        }



        string _sDate = string.Empty;
        /// <summary>
        /// 日期
        /// </summary>
        public string sDate
        {
            get
            {
                return _sDate;
            }
            set
            {
                _sDate = value;
            }
        }





        /// <summary>
        /// fClose and fNow are all the item stores, and the change is derived as (fNow - fClose) /
        /// fClose. For example, a close of 10.00 and a latest price of 10.50 give 0.05, that is 5%;
        /// an fClose of 0 gives no defined change.
        /// </summary>
        float _fClose;
        /// <summary>
        /// 前一天收盘价
        /// </summary>
        public float fClose
        {
            get
            {
                return _fClose;
            }
            set
            {
                _fClose = value;
            }
        }
        float _fNow;
        /// <summary>
        /// 最新价
        /// </summary>
        public float fNow
        {
            get
            {
                return _fNow;
            }
            set
            {
                _fNow = value;
            }
        }

        #region "Serialization."

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream os = new ProtocolEncodeStream(es);
            // The code and date lead at tags 0 and 1, followed by the two prices at 2 and 3, and
            // ReadFrom mirrors this order.
            os.Write(this.sDtSecCode, 0);
            os.Write(this.sDate, 1);

            os.Write(this.fClose, 2);
            os.Write(this.fNow, 3);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.sDtSecCode = _is.Read(this.sDtSecCode, 0, false);
            this.sDate = _is.Read(this.sDate, 1, false);
            this.fClose = _is.Read(this.fClose, 2, false);
            this.fNow = _is.Read(this.fNow, 3, false);
        }

        public override void Display(StringBuilder _os, Int32 _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.sDtSecCode, l.ej(1628065587));
            _ds.Display(this.sDate, l.ej(1628062214));

            _ds.Display(this.fClose, l.ej(1628046031));
            _ds.Display(this.fNow, l.ej(1628073376));
        }
        #endregion
    }


    /// <summary>
    /// A request for the price change of several stocks on one date.
    /// </summary>
    public sealed class StockExponentReq : ProtocolStruct
    {
        public StockExponentReq()
        {
        }


        /// <summary>
        /// This list starts null. The request carries many codes but a single sDate, so every
        /// listed code is asked about for the same day.
        /// </summary>
        List<string> _vDtSecCode;
        /// <summary>
        /// 股票代码
        /// </summary>
        public List<string> vDtSecCode
        {
            get
            {
                return _vDtSecCode;
            }
            set
            {
                _vDtSecCode = value;
            }
        }


        string _sDate = string.Empty;
        /// <summary>
        /// 日期
        /// </summary>
        public string sDate
        {
            get
            {
                return _sDate;
            }
            set
            {
                _sDate = value;
            }
        }





        #region Serialization.

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream os = new ProtocolEncodeStream(es);


            os.Write(this.vDtSecCode, 0);
            os.Write(this.sDate, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.vDtSecCode = _is.Read(this.vDtSecCode, 0, false);
            this.sDate = _is.Read(this.sDate, 1, false);
        }

        public override void Display(StringBuilder _os, Int32 _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

            _ds.Display(vDtSecCode, l.ej(1628062474));
            _ds.Display(sDate, l.ej(1628062214));
        }
        #endregion
    }

    public sealed class StockExponentRsp : ProtocolStruct
    {
        public StockExponentRsp()
        {
        }



        /// <summary>
        /// Each element repeats its own sDtSecCode and sDate, so results can be paired with the
        /// requested codes by code rather than by position in the list.
        /// </summary>
        List<StockExponentItem> _vStockExpItem;
        /// <summary>
        /// 涨跌幅
        /// </summary>
        public List<StockExponentItem> vStockExpItem
        {
            get
            {
                return _vStockExpItem;
            }
            set
            {
                _vStockExpItem = value;
            }
        }


        Int32 _iRetCode;
        /// <summary>
        /// 错误码 0 : 成功 大于0：错误 其他业务通用的错误见业务错误码 StockWorkWordErrCode 里面的码值
        /// 如果所有股票都没有股票数据，也返回一个错误码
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


            os.Write(this.vStockExpItem, 0);
            // The return code follows the item list under tag 1. Check it before reading
            // vStockExpItem, since a nonzero value signals that the list is not a normal result.
            os.Write(this.iRetCode, 1);
            os.Write(this.sRetMsg, 2);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.vStockExpItem = _is.Read(this.vStockExpItem, 0, false);
            this.iRetCode = _is.Read(this.iRetCode, 1, false);
            this.sRetMsg = _is.Read(this.sRetMsg, 2, false);
        }

        public override void Display(StringBuilder _os, Int32 _level)
        {
            // Display lists the items first, then the return code and the message, matching the
            // tag order.
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

            _ds.Display(vStockExpItem, l.ej(1628162946));
            _ds.Display(iRetCode, l.ej(1628065528));
            _ds.Display(sRetMsg, l.ej(1628065513));
        }
        #endregion
    }
}
