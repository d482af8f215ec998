/*
 * Carries one stock's alert conditions (price bounds, daily and five-minute change thresholds,
 * push times and strategy ids) and moves them to and from the protocol streams. WriteTo sends each
 * field under a fixed integer tag, and ReadFrom fetches the same fields by the same tags in the
 * same order, so the two methods must be edited together. Display emits the same fields, in that
 * order, into a StringBuilder for text output.
 */
using LANBENOR.Core.Protocol;
using System;
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
    /// <summary>
    /// 预设条件
    /// </summary>
    public sealed class StockCustomAlert : ProtocolStruct
    {
        /// <summary>
        /// The constructor sets nothing, so every value comes from the field initialisers: strings
        /// start empty, thresholds start at -1.0 and the two lists start as null.
        /// </summary>
        public StockCustomAlert()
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

        string _sDtSecName = string.Empty;
        /// <summary>
        /// 名称
        /// </summary>
        public string sDtSecName
        {
            get
            {
                return _sDtSecName;
            }
            set
            {
                _sDtSecName = value;
            }
        }

        /// <summary>
        /// This field and the five threshold fields below it start at -1.0 rather than 0. An alert
        /// that is built and written without setting them therefore sends -1.0 under each of tags 2
        /// to 7.
        /// </summary>
        double _dUpperPoint = -1.0d;
        /// <summary>
        /// 报价 > 该值
        /// </summary>
        public double dUpperPoint
        {
            get
            {
                return _dUpperPoint;
            }
            set
            {
                _dUpperPoint = value;
            }
        }

        double _dLowerPoint = -1.0d;
        /// <summary>
        /// 报价 < 该值
        /// </summary>
        public double dLowerPoint
        {
            get
            {
                return _dLowerPoint;
            }
            set
            {
                _dLowerPoint = value;
            }
        }



        double _dDayChangeAsc = -1.0d;
        /// <summary>
        /// 日涨幅 >= 该值
        /// </summary>
        public double dDayChangeAsc
        {
            get
            {
                return _dDayChangeAsc;
            }
            set
            {
                _dDayChangeAsc = value;
            }
        }

        double _dDayChangeDesc = -1.0d;
        /// <summary>
        /// 日跌幅 >= 该值
        /// </summary>
        public double dDayChangeDesc
        {
            get
            {
                return _dDayChangeDesc;
            }
            set
            {
                _dDayChangeDesc = value;
            }
        }


        double _dFiveMinChangeAsc = -1.0d;
        /// <summary>
        /// 涨幅>该值
        /// </summary>
        public double dFiveMinChangeAsc
        {
            get
            {
                return _dFiveMinChangeAsc;
            }
            set
            {
                _dFiveMinChangeAsc = value;
            }
        }


        double _dFiveMinChangeDesc = -1.0d;
        /// <summary>
        /// 跌幅>该值
        /// </summary>
        public double dFiveMinChangeDesc
        {
            get
            {
                return _dFiveMinChangeDesc;
            }
            set
            {
                _dFiveMinChangeDesc = value;
            }
        }







        /// <summary>
        /// This list stays null until a caller assigns one or ReadFrom replaces it, and WriteTo
        /// passes the reference to the stream as it is.
        /// </summary>
        List<int> _vBroadcastTime;                          // 推送时间
        /// <summary>
        /// 推送时间
        /// </summary>
        public List<int> vBroadcastTime
        {
            get
            {
                return _vBroadcastTime;
            }
            set
            {
                _vBroadcastTime = value;
            }
        }


        /// <summary>
        /// Like vBroadcastTime, this list starts null, so a caller that wants to add ids must first
        /// assign a new List&lt;int&gt;.
        /// </summary>
        List<int> _vStrategyId;                             // 选股策略和消息过滤
        /// <summary>
        /// 选股策略和消息过滤
        /// </summary>
        public List<int> vStrategyId
        {
            get
            {
                return _vStrategyId;
            }
            set
            {
                _vStrategyId = value;
            }
        }







        #region Serialization.

        /// <summary>
        /// Each call builds a fresh ProtocolEncodeStream from the stream it is given, and every
        /// write below goes through that wrapper rather than through es directly.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream os = new ProtocolEncodeStream(es);


            os.Write(this.sDtSecCode, 0);
            os.Write(this.sDtSecName, 1);
            os.Write(this.dUpperPoint, 2);
            os.Write(this.dLowerPoint, 3);
            os.Write(this.dDayChangeAsc, 4);
            os.Write(this.dDayChangeDesc, 5);
            os.Write(this.dFiveMinChangeAsc, 6);
            os.Write(this.dFiveMinChangeDesc, 7);

            // The tags jump from 7 to 9 here and in ReadFrom. Keep 9 and 10 the same on both
            // sides, because the shared number is the only link between a written value and the
            // property it is read back into.
            os.Write(this.vBroadcastTime, 9);
            os.Write(this.vStrategyId, 10);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Each read passes in the property's current value along with its tag and assigns the
            // result back. After ReadFrom, every property holds whatever that call returned.
            this.sDtSecCode = _is.Read(this.sDtSecCode, 0, false);
            this.sDtSecName = _is.Read(this.sDtSecName, 1, false);
            this.dUpperPoint = _is.Read(this.dUpperPoint, 2, false);
            this.dLowerPoint = _is.Read(this.dLowerPoint, 3, false);
            this.dDayChangeAsc = _is.Read(this.dDayChangeAsc, 4, false);
            this.dDayChangeDesc = _is.Read(this.dDayChangeDesc, 5, false);
            this.dFiveMinChangeAsc = _is.Read(this.dFiveMinChangeAsc, 6, false);
            this.dFiveMinChangeDesc = _is.Read(this.dFiveMinChangeDesc, 7, false);

            this.vBroadcastTime = _is.Read(this.vBroadcastTime, 9, false);
            this.vStrategyId = _is.Read(this.vStrategyId, 10, false);
        }

        public override void Display(StringBuilder _os, Int32 _level)
        {
            // Display does not use the encode path. It hands the builder and indent level to a
            // ProtocolDisplayer and lists the fields in the same order as WriteTo, each with a
            // label argument.
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

            _ds.Display(sDtSecCode, l.ej(1628065587));
            _ds.Display(sDtSecName, l.ej(1628162922));
            _ds.Display(dUpperPoint, l.ej(1628162905));
            _ds.Display(dLowerPoint, l.ej(1628162887));
            _ds.Display(dDayChangeAsc, l.ej(1628162869));
            _ds.Display(dDayChangeDesc, l.ej(1628162849));
            _ds.Display(dFiveMinChangeAsc, l.ej(1628162828));
            _ds.Display(dFiveMinChangeDesc, l.ej(1628163060));

            _ds.Display(vBroadcastTime, l.ej(1628117076));
            _ds.Display(vStrategyId, l.ej(1628117221));
        }
        #endregion
    }
}
