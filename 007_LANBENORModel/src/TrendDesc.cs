/*
 * Describes one point of a trend series: minute, current and average price, volumes and amounts,
 * each written and read under tags 0 to 9. The trade date is stored on the object but is left out
 * of WriteTo, ReadFrom and Display, so it does not survive a round trip through the streams.
 * TrendRsp.UpdateTrendDate fills it in after decoding. ToString builds a comma-separated line in
 * its own order, which differs from the tag order.
 */
#pragma warning disable 1591
#pragma warning disable 0169, 3021, 0618, 1998
namespace LANBENOR.Model
{
    using LANBENOR.Core.Protocol;
    using System;
    using System.Text;

    /// <summary>
    /// 分时图中一分钟的数据
    /// </summary>
    public sealed class TrendDesc : ProtocolStruct
    {

        /// <summary>
        /// Not serialized: after ReadFrom it keeps whatever value the object already had, zero for
        /// a new instance.
        /// </summary>
        private int _iTradeDate;

        /// <summary>
        /// Plain int; no check here keeps it inside the range named in its comment.
        /// </summary>
        private int _iMinute;

        /// <summary>
        /// Prices and rates in this class are floats, while volumes are longs.
        /// </summary>
        private float _fNow;

        private float _fAverage;

        private long _lNowvol;

        private long _lBuyvol;

        private long _lSellvol;

        private float _fLead;

        private float _fAmount;

        private long _lTotalvol;

        /// <summary>
        /// Despite the f prefix this field is a long, so it holds no fractional part and tag 9 goes
        /// through the long Write and Read overloads.
        /// </summary>
        private long _fTotalAmount;

        public TrendDesc()
        {
        }

        /// <summary>
        /// 交易日期
        /// </summary>
        public int iTradeDate
        {
            get
            {
                return this._iTradeDate;
            }
            set
            {
                this._iTradeDate = value;
            }
        }

        /// <summary>
        /// 时间 分钟数从9:30到15:00
        /// </summary>
        public int iMinute
        {
            get
            {
                return this._iMinute;
            }
            set
            {
                this._iMinute = value;
            }
        }

        /// <summary>
        /// 现价
        /// </summary>
        public float fNow
        {
            get
            {
                return this._fNow;
            }
            set
            {
                this._fNow = value;
            }
        }

        /// <summary>
        /// 均价
        /// </summary>
        public float fAverage
        {
            get
            {
                return this._fAverage;
            }
            set
            {
                this._fAverage = value;
            }
        }

        /// <summary>
        /// 总量
        /// </summary>
        public long lNowvol
        {
            get
            {
                return this._lNowvol;
            }
            set
            {
                this._lNowvol = value;
            }
        }

        /// <summary>
        /// 主买量
        /// </summary>
        public long lBuyvol
        {
            get
            {
                return this._lBuyvol;
            }
            set
            {
                this._lBuyvol = value;
            }
        }

        /// <summary>
        /// 主卖量
        /// </summary>
        public long lSellvol
        {
            get
            {
                return this._lSellvol;
            }
            set
            {
                this._lSellvol = value;
            }
        }

        /// <summary>
        /// 现价涨幅
        /// </summary>
        public float fLead
        {
            get
            {
                return this._fLead;
            }
            set
            {
                this._fLead = value;
            }
        }

        /// <summary>
        /// 成交金额
        /// </summary>
        public float fAmount
        {
            get
            {
                return this._fAmount;
            }
            set
            {
                this._fAmount = value;
            }
        }

        /// <summary>
        /// 总手
        /// </summary>
        public long lTotalvol
        {
            get
            {
                return this._lTotalvol;
            }
            set
            {
                this._lTotalvol = value;
            }
        }

        /// <summary>
        /// 总金额
        /// </summary>
        public long fTotalAmount
        {
            get
            {
                return this._fTotalAmount;
            }
            set
            {
                this._fTotalAmount = value;
            }
        }

        /// <summary>
        /// Emits ten values in the order minute, now, average, nowvol, amount, buyvol, sellvol,
        /// totalvol, totalamount, lead, and leaves out the trade date. For example, minute 570, now
        /// 10.5, average 10.4, nowvol 100, amount 1050, buyvol 60, sellvol 40, totalvol 5000,
        /// totalamount 52000 and lead 0.5 give "570,10.5,10.4,100,1050,60,40,5000,52000,0.5".
        /// Numbers use the current culture, so where the decimal separator is a comma, 10.5 prints
        /// as "10,5", using the same character as the field separator.
        /// </summary>
        public override string ToString()
        {
            return String.Format("{0},{1},{2},{3},{4},{5},{6},{7},{8},{9}", this.iMinute, this.fNow, this.fAverage, this.lNowvol, this.fAmount, this.lBuyvol, this.lSellvol, this.lTotalvol, this.fTotalAmount, this.fLead);
        }

        /// <summary>
        /// Writes the ten tagged fields in order 0 to 9; iTradeDate has no tag and is skipped.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.iMinute, 0);
            _os.Write(this.fNow, 1);
            _os.Write(this.fAverage, 2);
            _os.Write(this.lNowvol, 3);
            _os.Write(this.lBuyvol, 4);
            _os.Write(this.lSellvol, 5);
            _os.Write(this.fLead, 6);
            _os.Write(this.fAmount, 7);
            _os.Write(this.lTotalvol, 8);
            _os.Write(this.fTotalAmount, 9);
        }

        /// <summary>
        /// Each read passes the field's current value and overwrites the field with the result.
        /// iTradeDate is left untouched.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.iMinute = _is.Read(this.iMinute, 0, false);
            this.fNow = _is.Read(this.fNow, 1, false);
            this.fAverage = _is.Read(this.fAverage, 2, false);
            this.lNowvol = _is.Read(this.lNowvol, 3, false);
            this.lBuyvol = _is.Read(this.lBuyvol, 4, false);
            this.lSellvol = _is.Read(this.lSellvol, 5, false);
            this.fLead = _is.Read(this.fLead, 6, false);
            this.fAmount = _is.Read(this.fAmount, 7, false);
            this.lTotalvol = _is.Read(this.lTotalvol, 8, false);
            this.fTotalAmount = _is.Read(this.fTotalAmount, 9, false);
        }

        /// <summary>
        /// Shows the same ten tagged fields; the trade date is not shown.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.iMinute, "iMinute");
            _ds.Display(this.fNow, "fNow");
            _ds.Display(this.fAverage, "fAverage");
            _ds.Display(this.lNowvol, "lNowvol");
            _ds.Display(this.lBuyvol, "lBuyvol");
            _ds.Display(this.lSellvol, "lSellvol");
            _ds.Display(this.fLead, "fLead");
            _ds.Display(this.fAmount, "fAmount");
            _ds.Display(this.lTotalvol, "lTotalvol");
            _ds.Display(this.fTotalAmount, "fTotalAmount");
        }
    }
}
#pragma warning restore 1591
