/*
 * A response to the trend list request, holding a list of BullBearTrendListItem rows at tag 0, a
 * date at tag 1, a total at tag 2 and an int-to-int count map at tag 3. WriteTo, ReadFrom and
 * Display handle the four fields in that tag order. iTotal is held apart from the list, and
 * nothing here keeps it equal to the list's count.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    using l = Performance.Telemetry.TelemetryChannel.ChannelDelegate;


    /// <summary>
    /// struct BullBearTrendListRsp
    /// </summary>
    public sealed  class BullBearTrendListRsp : ProtocolStruct
    {
        /// <summary>
        /// Null until set or decoded, as is the count map.
        /// </summary>
        private List<BullBearTrendListItem> _vBullBearTrendListItem;
        private int _iDate;
        private int _iTotal;
        /// <summary>
        /// Keys and values are both int. The map goes through Write&lt;int, int&gt; and
        /// Read&lt;int, int&gt;, the same overloads BullBearSecTag uses for its map.
        /// </summary>
        private Dictionary<int, int> _mListCount;

        public BullBearTrendListRsp()
        {
        }

        public List<BullBearTrendListItem> vBullBearTrendListItem
        {
            get
            {
                return _vBullBearTrendListItem;
            }
            set
            {
                _vBullBearTrendListItem = value;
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
        public int iTotal
        {
            get
            {
                return _iTotal;
            }
            set
            {
                _iTotal = value;
            }
        }
        public Dictionary<int, int> mListCount
        {
            get
            {
                return _mListCount;
            }
            set
            {
                _mListCount = value;
            }
        }
        /// <summary>
        /// struct output
        /// </summary>
        /// <param name="es">ProtocolEncodeStream</param>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _ds = new ProtocolEncodeStream(es);
            // The row list comes first at tag 0, then the scalar date and total, then the map.
            _ds.Write<BullBearTrendListItem>(this._vBullBearTrendListItem, 0);
            _ds.Write(this._iDate, 1);
            _ds.Write(this._iTotal, 2);
            _ds.Write<int, int>(this._mListCount, 3);
        }
        /// <summary>
        /// struct input
        /// </summary>
        /// <param name="_is">ProtocolDecodeStream</param>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this._vBullBearTrendListItem = _is.Read<BullBearTrendListItem>(this._vBullBearTrendListItem, 0, false);
            this._iDate = _is.Read(this._iDate, 1, false);
            this._iTotal = _is.Read(this._iTotal, 2, false);
            this._mListCount = _is.Read<int, int>(this._mListCount, 3, false);
        }

        /// <summary>
        /// struct display
        /// </summary>
        /// <param name="_os">text writer</param>
        /// <param name="_level">display level</param>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            // The date label key matches the one for iDate in the other structs, while the list,
            // the total and the map have keys of their own.
            _ds.Display<BullBearTrendListItem>(this._vBullBearTrendListItem, l.ej(1628071271));
            _ds.Display(this._iDate, l.ej(1628073872));
            _ds.Display(this._iTotal, l.ej(1628072069));
            _ds.Display<int, int>(this._mListCount, l.ej(1628071242));
        }

    }

}
