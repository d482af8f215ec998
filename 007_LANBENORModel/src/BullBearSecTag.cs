/*
 * Holds a security's tag data: a code and a name, a list of integer tags, a long time value and an
 * int-to-int map named for hold days. It is encoded and decoded under tags 0 to 4. It is the
 * element type of BullBearSecTagRsp's list and the value type of BullBearTagInfoCache's map, so a
 * change to its layout also changes what those structs carry.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    using l = Performance.Telemetry.TelemetryChannel.ChannelDelegate;


    /// <summary>
    /// struct BullBearSecTag
    /// </summary>
    public sealed  class BullBearSecTag : ProtocolStruct
    {
        /// <summary>
        /// The list and dictionary fields have no initializer, so vTags and mTagHoldDays are null
        /// on a new instance until a setter or ReadFrom assigns them.
        /// </summary>
        private List<int> _vTags;
        private long _lTime;
        private Dictionary<int, int> _mTagHoldDays;
        private string _sSecCode = string.Empty;
        private string _sSecName = string.Empty;

        public BullBearSecTag()
        {
        }

        public string sSecCode
        {
            get
            {
                return _sSecCode;
            }
            set
            {
                _sSecCode = value;
            }
        }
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
        public List<int> vTags
        {
            get
            {
                return _vTags;
            }
            set
            {
                _vTags = value;
            }
        }
        public long lTime
        {
            get
            {
                return _lTime;
            }
            set
            {
                _lTime = value;
            }
        }
        public Dictionary<int, int> mTagHoldDays
        {
            get
            {
                return _mTagHoldDays;
            }
            set
            {
                _mTagHoldDays = value;
            }
        }
        /// <summary>
        /// struct output
        /// </summary>
        /// <param name="es">ProtocolEncodeStream</param>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _ds = new ProtocolEncodeStream(es);
            _ds.Write(this._sSecCode, 0);
            _ds.Write(this._sSecName, 1);
            // Collections go through the generic overloads: Write<int> for the list, and
            // Write<int, int> with the key and value types for the map.
            _ds.Write<int>(this._vTags, 2);
            _ds.Write(this._lTime, 3);
            _ds.Write<int, int>(this._mTagHoldDays, 4);
        }
        /// <summary>
        /// struct input
        /// </summary>
        /// <param name="_is">ProtocolDecodeStream</param>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this._sSecCode = _is.Read(this._sSecCode, 0, false);
            this._sSecName = _is.Read(this._sSecName, 1, false);
            // The reads mirror the writes tag for tag, and the generic type arguments match those
            // used in WriteTo for the list and the map.
            this._vTags = _is.Read<int>(this._vTags, 2, false);
            this._lTime = _is.Read(this._lTime, 3, false);
            this._mTagHoldDays = _is.Read<int, int>(this._mTagHoldDays, 4, false);
        }

        /// <summary>
        /// struct display
        /// </summary>
        /// <param name="_os">text writer</param>
        /// <param name="_level">display level</param>
        public override void Display(StringBuilder _os, int _level)
        {
            // Code, name and time reuse the label keys that the other structs use for those
            // fields, while the list and the map have keys of their own.
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this._sSecCode, l.ej(1628061741));
            _ds.Display(this._sSecName, l.ej(1628065405));
            _ds.Display<int>(this._vTags, l.ej(1628072497));
            _ds.Display(this._lTime, l.ej(1628071954));
            _ds.Display<int, int>(this._mTagHoldDays, l.ej(1628072485));
        }

    }

}
