/*
 * Request and response messages for per-strategy daily earnings. DailyEarningsInfoReq sends an
 * integer trading date and a strategy id. DailyEarningsInfoRsp returns the date, the id, a
 * strategy name and three lists of DateEarnings. DateEarnings pairs an integer trading date with a
 * double, and one type serves all three lists, so only the list an entry sits in tells the three
 * series apart. Every struct writes, reads and displays its fields by numeric tag in one fixed
 * order.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class DailyEarningsInfoReq : LANBENOR.Core.Protocol.ProtocolStruct
    {
        public DailyEarningsInfoReq()
        {
        }

        /// <summary>
        /// The trading date is an int here, not the date string the other requests use, and it
        /// starts at 0.
        /// </summary>
        private int _iTradingDate = 0;

        public int iTradingDate
        {
            get
            {
                return _iTradingDate;
            }
            set
            {
                _iTradingDate = value;
            }
        }

        private string _sStrategyId = string.Empty;

        public string sStrategyId
        {
            get
            {
                return _sStrategyId;
            }
            set
            {
                _sStrategyId = value;
            }
        }

        /// <summary>
        /// Writes the date at tag 0 and the strategy id at tag 1, the tags ReadFrom reads.
        /// </summary>
        public override void WriteTo(LANBENOR.Core.Protocol.ProtocolEncodeStream es)
        {
            LANBENOR.Core.Protocol.ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.iTradingDate, 0);
            _os.Write(this.sStrategyId, 1);
        }

        public override void ReadFrom(LANBENOR.Core.Protocol.ProtocolDecodeStream _is)
        {
            this.iTradingDate = _is.Read(this.iTradingDate, 0, false);
            this.sStrategyId = _is.Read(this.sStrategyId, 1, false);
        }

        public override void Display(System.Text.StringBuilder _os, int _level)
        {
            LANBENOR.Core.Protocol.ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.iTradingDate, "iTradingDate");
            _ds.Display(this.sStrategyId, "sStrategyId");
        }
    }

    /// <summary>
    /// Repeats the request's two fields at tags 0 and 1, then adds the name at tag 2 and the lists
    /// at tags 3, 4 and 5. The request's fields therefore sit at the same tags in the response.
    /// </summary>
    public sealed class DailyEarningsInfoRsp : LANBENOR.Core.Protocol.ProtocolStruct
    {
        public DailyEarningsInfoRsp()
        {
        }

        private int _iTradingDate = 0;

        public int iTradingDate
        {
            get
            {
                return _iTradingDate;
            }
            set
            {
                _iTradingDate = value;
            }
        }

        private string _sStrategyId = string.Empty;

        public string sStrategyId
        {
            get
            {
                return _sStrategyId;
            }
            set
            {
                _sStrategyId = value;
            }
        }

        private string _sStrategyName = string.Empty;

        public string sStrategyName
        {
            get
            {
                return _sStrategyName;
            }
            set
            {
                _sStrategyName = value;
            }
        }

        /// <summary>
        /// The three lists start null and stay null until set or read, so check each one before
        /// use. Nothing here turns a missing series into an empty list.
        /// </summary>
        private List<DateEarnings> _vDailyEarnings = null;

        public List<DateEarnings> vDailyEarnings
        {
            get
            {
                return _vDailyEarnings;
            }
            set
            {
                _vDailyEarnings = value;
            }
        }

        private List<DateEarnings> _vDailyBenchEarnings = null;

        public List<DateEarnings> vDailyBenchEarnings
        {
            get
            {
                return _vDailyBenchEarnings;
            }
            set
            {
                _vDailyBenchEarnings = value;
            }
        }

        /// <summary>
        /// Also uses DateEarnings, so each entry is a date paired with a double that is read
        /// through dEarning.
        /// </summary>
        private List<DateEarnings> _vDailyWinLoss = null;

        public List<DateEarnings> vDailyWinLoss
        {
            get
            {
                return _vDailyWinLoss;
            }
            set
            {
                _vDailyWinLoss = value;
            }
        }

        /// <summary>
        /// Writes tags 0 to 5 in declaration order, and a tag change here needs the same change in
        /// ReadFrom.
        /// </summary>
        public override void WriteTo(LANBENOR.Core.Protocol.ProtocolEncodeStream es)
        {
            LANBENOR.Core.Protocol.ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.iTradingDate, 0);
            _os.Write(this.sStrategyId, 1);
            _os.Write(this.sStrategyName, 2);
            _os.Write(this.vDailyEarnings, 3);
            _os.Write(this.vDailyBenchEarnings, 4);
            _os.Write(this.vDailyWinLoss, 5);
        }

        /// <summary>
        /// Each read passes in the current field value with its tag and assigns what comes back, in
        /// the same tag order as WriteTo.
        /// </summary>
        public override void ReadFrom(LANBENOR.Core.Protocol.ProtocolDecodeStream _is)
        {
            this.iTradingDate = _is.Read(this.iTradingDate, 0, false);
            this.sStrategyId = _is.Read(this.sStrategyId, 1, false);
            this.sStrategyName = _is.Read(this.sStrategyName, 2, false);
            this.vDailyEarnings = _is.Read(this.vDailyEarnings, 3, false);
            this.vDailyBenchEarnings = _is.Read(this.vDailyBenchEarnings, 4, false);
            this.vDailyWinLoss = _is.Read(this.vDailyWinLoss, 5, false);
        }

        public override void Display(System.Text.StringBuilder _os, int _level)
        {
            LANBENOR.Core.Protocol.ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.iTradingDate, "iTradingDate");
            _ds.Display(this.sStrategyId, "sStrategyId");
            _ds.Display(this.sStrategyName, "sStrategyName");
            _ds.Display(this.vDailyEarnings, "vDailyEarnings");
            _ds.Display(this.vDailyBenchEarnings, "vDailyBenchEarnings");
            _ds.Display(this.vDailyWinLoss, "vDailyWinLoss");
        }
    }

    /// <summary>
    /// One point of a daily series, with the trading date at tag 0 and the value at tag 1.
    /// </summary>
    public sealed class DateEarnings : LANBENOR.Core.Protocol.ProtocolStruct
    {
        public DateEarnings()
        {
        }

        private int _iTradingDate = 0;

        public int iTradingDate
        {
            get
            {
                return _iTradingDate;
            }
            set
            {
                _iTradingDate = value;
            }
        }

        /// <summary>
        /// Starts at 0, so a newly built point has a value of 0 until it is set or read.
        /// </summary>
        private double _dEarning = 0;

        public double dEarning
        {
            get
            {
                return _dEarning;
            }
            set
            {
                _dEarning = value;
            }
        }

        /// <summary>
        /// Writes the date and then the value through a new stream built from es.
        /// </summary>
        public override void WriteTo(LANBENOR.Core.Protocol.ProtocolEncodeStream es)
        {
            LANBENOR.Core.Protocol.ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.iTradingDate, 0);
            _os.Write(this.dEarning, 1);
        }

        public override void ReadFrom(LANBENOR.Core.Protocol.ProtocolDecodeStream _is)
        {
            this.iTradingDate = _is.Read(this.iTradingDate, 0, false);
            this.dEarning = _is.Read(this.dEarning, 1, false);
        }

        /// <summary>
        /// Prints both fields under their property names at the given level.
        /// </summary>
        public override void Display(System.Text.StringBuilder _os, int _level)
        {
            LANBENOR.Core.Protocol.ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.iTradingDate, "iTradingDate");
            _ds.Display(this.dEarning, "dEarning");
        }
    }
}
