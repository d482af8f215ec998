/*
 * Holds a name and an id as strings, with the name at tag 0 and the id at tag 1. WriteTo, ReadFrom
 * and Display all handle them in that order.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    using l = Performance.Telemetry.TelemetryChannel.ChannelDelegate;


    /// <summary>
    /// struct BullBearStarInfo
    /// </summary>
    public sealed  class BullBearStarInfo : ProtocolStruct
    {
        /// <summary>
        /// Both fields start as string.Empty, so a fresh instance encodes and prints empty text
        /// rather than null.
        /// </summary>
        private string _sName = string.Empty;
        private string _sId = string.Empty;

        public BullBearStarInfo()
        {
        }

        public string sName
        {
            get
            {
                return _sName;
            }
            set
            {
                _sName = value;
            }
        }
        public string sId
        {
            get
            {
                return _sId;
            }
            set
            {
                _sId = value;
            }
        }
        /// <summary>
        /// struct output
        /// </summary>
        /// <param name="es">ProtocolEncodeStream</param>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            // The name is written before the id. Both are strings, so swapping the tags on one
            // side only would put each value into the other field when read.
            ProtocolEncodeStream _ds = new ProtocolEncodeStream(es);
            _ds.Write(this._sName, 0);
            _ds.Write(this._sId, 1);
        }
        /// <summary>
        /// struct input
        /// </summary>
        /// <param name="_is">ProtocolDecodeStream</param>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this._sName = _is.Read(this._sName, 0, false);
            this._sId = _is.Read(this._sId, 1, false);
        }

        /// <summary>
        /// struct display
        /// </summary>
        /// <param name="_os">text writer</param>
        /// <param name="_level">display level</param>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this._sName, l.ej(1628063546));
            _ds.Display(this._sId, l.ej(1628061751));
        }

    }

}
