/*
 * Request and response messages for a daily selected-stock query, each serialized field by field
 * under numeric tags through the protocol encode and decode streams. The request carries a date
 * string and a StrategySortInfo. The response returns a list of StrategySelectedStockItem with a
 * return code and a message. WriteTo, ReadFrom and Display visit the fields in the same tag order,
 * so a new field has to be added, with one tag, to all three.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class DailySelectedStockReq : LANBENOR.Core.Protocol.ProtocolStruct
    {
        public DailySelectedStockReq()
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
        /// Starts null, unlike sDate, which starts as an empty string, so readers must allow for a
        /// request with no sort info.
        /// </summary>
        private StrategySortInfo _stSortInfo = null;

        public StrategySortInfo stSortInfo
        {
            get
            {
                return _stSortInfo;
            }
            set
            {
                _stSortInfo = value;
            }
        }

        /// <summary>
        /// Writes through a new ProtocolEncodeStream built from es: sDate goes at tag 0 and
        /// stSortInfo at tag 1, and ReadFrom reads back those same tags.
        /// </summary>
        public override void WriteTo(LANBENOR.Core.Protocol.ProtocolEncodeStream es)
        {
            LANBENOR.Core.Protocol.ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.sDate, 0);
            _os.Write(this.stSortInfo, 1);
        }

        public override void ReadFrom(LANBENOR.Core.Protocol.ProtocolDecodeStream _is)
        {
            this.sDate = _is.Read(this.sDate, 0, false);
            // Unlike the other reads, this one uses the generic overload with a type argument
            // instead of passing in the current value.
            this.stSortInfo = _is.Read<StrategySortInfo>(1, false);
        }

        public override void Display(System.Text.StringBuilder _os, int _level)
        {
            LANBENOR.Core.Protocol.ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.sDate, "sDate");
            _ds.Display(this.stSortInfo, "stSortInfo");
        }
    }

    public sealed class DailySelectedStockRsp : LANBENOR.Core.Protocol.ProtocolStruct
    {
        public DailySelectedStockRsp()
        {
        }

        /// <summary>
        /// Null until set or read, while iRetCode starts at 0 and sRetMsg as an empty string.
        /// </summary>
        private List<StrategySelectedStockItem> _vSelectedStock = null;

        public List<StrategySelectedStockItem> vSelectedStock
        {
            get
            {
                return _vSelectedStock;
            }
            set
            {
                _vSelectedStock = value;
            }
        }

        private int _iRetCode = 0;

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

        private string _sRetMsg = string.Empty;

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

        public override void WriteTo(LANBENOR.Core.Protocol.ProtocolEncodeStream es)
        {
            LANBENOR.Core.Protocol.ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.vSelectedStock, 0);
            _os.Write(this.iRetCode, 1);
            _os.Write(this.sRetMsg, 2);
        }

        /// <summary>
        /// Reads the list at tag 0, the code at tag 1 and the message at tag 2, matching WriteTo,
        /// and replaces each field with the value returned.
        /// </summary>
        public override void ReadFrom(LANBENOR.Core.Protocol.ProtocolDecodeStream _is)
        {
            this.vSelectedStock = _is.Read(this.vSelectedStock, 0, false);
            this.iRetCode = _is.Read(this.iRetCode, 1, false);
            this.sRetMsg = _is.Read(this.sRetMsg, 2, false);
        }

        public override void Display(System.Text.StringBuilder _os, int _level)
        {
            LANBENOR.Core.Protocol.ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.vSelectedStock, "vSelectedStock");
            _ds.Display(this.iRetCode, "iRetCode");
            _ds.Display(this.sRetMsg, "sRetMsg");
        }
    }

}
