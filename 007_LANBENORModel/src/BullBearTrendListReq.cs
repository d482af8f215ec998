/*
 * A request for the bull-bear trend list. It carries a list of types, an offset and a wanted
 * count, a nested BullBearTrendSortAttr, a single type, a date and a stock type. WriteTo writes
 * them at tags 0 and 2 to 7, ReadFrom reads the same tags, and Display prints them in that order.
 * The constructor sets the stock type to 1, the only field given a non-default starting value.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    using l = Performance.Telemetry.TelemetryChannel.ChannelDelegate;


    /// <summary>
    /// struct BullBearTrendListReq
    /// </summary>
    public sealed  class BullBearTrendListReq : ProtocolStruct
    {
        /// <summary>
        /// Null on construction, like the nested sort attribute at tag 4.
        /// </summary>
        private List<int> _vType;
        private int _iOffset;
        private int _iWantNum;
        /// <summary>
        /// A nested struct, written with the plain Write overload and read with a generic Read that
        /// takes only a tag and a flag, not the current value.
        /// </summary>
        private BullBearTrendSortAttr _stSortAttr;
        private int _iType;
        private int _iDate;
        private int _iStockType;

        public BullBearTrendListReq()
        {
            // A request that never sets iStockType still encodes 1 at tag 7.
            this._iStockType = 1;
        }

        public List<int> vType
        {
            get
            {
                return _vType;
            }
            set
            {
                _vType = value;
            }
        }
        public int iOffset
        {
            get
            {
                return _iOffset;
            }
            set
            {
                _iOffset = value;
            }
        }
        public int iWantNum
        {
            get
            {
                return _iWantNum;
            }
            set
            {
                _iWantNum = value;
            }
        }
        public BullBearTrendSortAttr stSortAttr
        {
            get
            {
                return _stSortAttr;
            }
            set
            {
                _stSortAttr = value;
            }
        }
        public int iType
        {
            get
            {
                return _iType;
            }
            set
            {
                _iType = value;
            }
        }
        public int iDate
        {
            get
            {
                return _iDate;
            }
            set
            {
                _iDate = value;
            }
        }
        public int iStockType
        {
            get
            {
                return _iStockType;
            }
            set
            {
                _iStockType = value;
            }
        }
        /// <summary>
        /// struct output
        /// </summary>
        /// <param name="es">ProtocolEncodeStream</param>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _ds = new ProtocolEncodeStream(es);
            // Neither WriteTo nor ReadFrom uses tag 1: the list is at tag 0 and the offset starts
            // at tag 2. Any field given tag 1 must be added on both sides together.
            _ds.Write<int>(this._vType, 0);
            _ds.Write(this._iOffset, 2);
            _ds.Write(this._iWantNum, 3);
            _ds.Write(this._stSortAttr, 4);
            _ds.Write(this._iType, 5);
            _ds.Write(this._iDate, 6);
            _ds.Write(this._iStockType, 7);
        }
        /// <summary>
        /// struct input
        /// </summary>
        /// <param name="_is">ProtocolDecodeStream</param>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this._vType = _is.Read<int>(this._vType, 0, false);
            this._iOffset = _is.Read(this._iOffset, 2, false);
            this._iWantNum = _is.Read(this._iWantNum, 3, false);
            // Unlike the other reads, this one does not pass the field's current value; the result
            // of Read replaces stSortAttr.
            this._stSortAttr = _is.Read<BullBearTrendSortAttr>(4, false);
            this._iType = _is.Read(this._iType, 5, false);
            this._iDate = _is.Read(this._iDate, 6, false);
            this._iStockType = _is.Read(this._iStockType, 7, false);
        }

        /// <summary>
        /// struct display
        /// </summary>
        /// <param name="_os">text writer</param>
        /// <param name="_level">display level</param>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display<int>(this._vType, l.ej(1628072367));
            _ds.Display(this._iOffset, l.ej(1628072195));
            _ds.Display(this._iWantNum, l.ej(1628062191));
            // The nested attribute is printed through the generic Display overload typed to
            // BullBearTrendSortAttr.
            _ds.Display<BullBearTrendSortAttr>(this._stSortAttr, l.ej(1628072109));
            _ds.Display(this._iType, l.ej(1628063021));
            _ds.Display(this._iDate, l.ej(1628073872));
            _ds.Display(this._iStockType, l.ej(1628072355));
        }

    }

}
