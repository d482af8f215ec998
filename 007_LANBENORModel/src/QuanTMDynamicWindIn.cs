/*
 * Messages for a per-date query. DayWindInfoReq sends a date string, and DayWindInfoRsp carries a
 * date plus a list of DayWindInDateInfo entries. Each entry holds an integer id, a name, a reason
 * text, a security code, a security name, a float change value and a list of StockInfoInDate.
 * Every struct writes, reads and displays its fields by numeric tag in one fixed order, so the
 * data nests as response, then entry list, then each entry's stock list.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
    /// <summary>
    /// Its only field is sDate at tag 0, which starts as an empty string rather than null.
    /// </summary>
    public sealed class DayWindInfoReq : LANBENOR.Core.Protocol.ProtocolStruct
    {
        public DayWindInfoReq()
        {
        }

        private string _sDate = string.Empty;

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

        public override void WriteTo(LANBENOR.Core.Protocol.ProtocolEncodeStream es)
        {
            LANBENOR.Core.Protocol.ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.sDate, 0);
        }

        public override void ReadFrom(LANBENOR.Core.Protocol.ProtocolDecodeStream _is)
        {
            this.sDate = _is.Read(this.sDate, 0, false);
        }

        public override void Display(System.Text.StringBuilder _os, int _level)
        {
            LANBENOR.Core.Protocol.ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.sDate, "sDate");
        }
    }

    /// <summary>
    /// One entry of the response list. Its value fields start at 0 or as empty strings, and its
    /// stock list starts null.
    /// </summary>
    public sealed class DayWindInDateInfo : LANBENOR.Core.Protocol.ProtocolStruct
    {
        public DayWindInDateInfo()
        {
        }

        private int _iDayWindID = 0;

        public int iDayWindID
        {
            get
            {
                return _iDayWindID;
            }
            set
            {
                _iDayWindID = value;
            }
        }

        private string _sDayWindName = string.Empty;

        public string sDayWindName
        {
            get
            {
                return _sDayWindName;
            }
            set
            {
                _sDayWindName = value;
            }
        }

        private string _sDayWindReason = string.Empty;

        public string sDayWindReason
        {
            get
            {
                return _sDayWindReason;
            }
            set
            {
                _sDayWindReason = value;
            }
        }

        private string _sDtSecCode = string.Empty;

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

        private string _sSecName = string.Empty;

        public string sSecName
        {
            get
            {
                return _sSecName;
            }
            set
            {
                _sSecName = value;
            }
        }

        /// <summary>
        /// Held as float, unlike the double values used in the earnings messages.
        /// </summary>
        private float _fBlockChange = 0;

        public float fBlockChange
        {
            get
            {
                return _fBlockChange;
            }
            set
            {
                _fBlockChange = value;
            }
        }

        /// <summary>
        /// Per-entry list of StockInfoInDate, sent at tag 6; it is null until set or read.
        /// </summary>
        private List<StockInfoInDate> _vStockInfoInDate = null;

        public List<StockInfoInDate> vStockInfoInDate
        {
            get
            {
                return _vStockInfoInDate;
            }
            set
            {
                _vStockInfoInDate = value;
            }
        }

        /// <summary>
        /// Writes the seven fields at tags 0 to 6 in declaration order. ReadFrom reads the same
        /// tags, so each field's tag must match in both methods.
        /// </summary>
        public override void WriteTo(LANBENOR.Core.Protocol.ProtocolEncodeStream es)
        {
            LANBENOR.Core.Protocol.ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.iDayWindID, 0);
            _os.Write(this.sDayWindName, 1);
            _os.Write(this.sDayWindReason, 2);
            _os.Write(this.sDtSecCode, 3);
            _os.Write(this.sSecName, 4);
            _os.Write(this.fBlockChange, 5);
            _os.Write(this.vStockInfoInDate, 6);
        }

        /// <summary>
        /// Each read passes in the current value with its tag and stores what comes back, so the
        /// field defaults above are what stand before the read.
        /// </summary>
        public override void ReadFrom(LANBENOR.Core.Protocol.ProtocolDecodeStream _is)
        {
            this.iDayWindID = _is.Read(this.iDayWindID, 0, false);
            this.sDayWindName = _is.Read(this.sDayWindName, 1, false);
            this.sDayWindReason = _is.Read(this.sDayWindReason, 2, false);
            this.sDtSecCode = _is.Read(this.sDtSecCode, 3, false);
            this.sSecName = _is.Read(this.sSecName, 4, false);
            this.fBlockChange = _is.Read(this.fBlockChange, 5, false);
            this.vStockInfoInDate = _is.Read(this.vStockInfoInDate, 6, false);
        }

        public override void Display(System.Text.StringBuilder _os, int _level)
        {
            LANBENOR.Core.Protocol.ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.iDayWindID, "iDayWindID");
            _ds.Display(this.sDayWindName, "sDayWindName");
            _ds.Display(this.sDayWindReason, "sDayWindReason");
            _ds.Display(this.sDtSecCode, "sDtSecCode");
            _ds.Display(this.sSecName, "sSecName");
            _ds.Display(this.fBlockChange, "fBlockChange");
            _ds.Display(this.vStockInfoInDate, "vStockInfoInDate");
        }
    }

    /// <summary>
    /// sDate uses tag 0 and the entry list tag 1, the same tag the request uses for its date.
    /// </summary>
    public sealed class DayWindInfoRsp : LANBENOR.Core.Protocol.ProtocolStruct
    {
        public DayWindInfoRsp()
        {
        }

        private string _sDate = string.Empty;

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
        /// Null until set or read, so check it before iterating.
        /// </summary>
        private List<DayWindInDateInfo> _vDayWindInDateInfo = null;

        public List<DayWindInDateInfo> vDayWindInDateInfo
        {
            get
            {
                return _vDayWindInDateInfo;
            }
            set
            {
                _vDayWindInDateInfo = value;
            }
        }

        public override void WriteTo(LANBENOR.Core.Protocol.ProtocolEncodeStream es)
        {
            LANBENOR.Core.Protocol.ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.sDate, 0);
            _os.Write(this.vDayWindInDateInfo, 1);
        }

        /// <summary>
        /// Reads the date at tag 0, then the entry list at tag 1.
        /// </summary>
        public override void ReadFrom(LANBENOR.Core.Protocol.ProtocolDecodeStream _is)
        {
            this.sDate = _is.Read(this.sDate, 0, false);
            this.vDayWindInDateInfo = _is.Read(this.vDayWindInDateInfo, 1, false);
        }

        /// <summary>
        /// Prints the date and then the entry list, each under its property name.
        /// </summary>
        public override void Display(System.Text.StringBuilder _os, int _level)
        {
            LANBENOR.Core.Protocol.ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.sDate, "sDate");
            _ds.Display(this.vDayWindInDateInfo, "vDayWindInDateInfo");
        }
    }

}
