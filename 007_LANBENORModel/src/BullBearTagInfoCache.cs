/*
 * Keeps a map from string keys to BullBearSecTag entries as one field at tag 0, passed whole to
 * the generic dictionary overloads of Write, Read and Display. It nests BullBearSecTag, so a
 * change to that struct's tags changes how the map's values are encoded.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    using l = Performance.Telemetry.TelemetryChannel.ChannelDelegate;


    /// <summary>
    /// struct BullBearTagInfoCache
    /// </summary>
    public sealed  class BullBearTagInfoCache : ProtocolStruct
    {
        /// <summary>
        /// Null on construction. Nothing here requires a key to equal the sSecCode of its entry.
        /// </summary>
        private Dictionary<string, BullBearSecTag> _mBullBearSecTag;

        public BullBearTagInfoCache()
        {
        }

        public Dictionary<string, BullBearSecTag> mBullBearSecTag
        {
            get
            {
                return _mBullBearSecTag;
            }
            set
            {
                _mBullBearSecTag = value;
            }
        }
        /// <summary>
        /// struct output
        /// </summary>
        /// <param name="es">ProtocolEncodeStream</param>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _ds = new ProtocolEncodeStream(es);
            // Write<string, BullBearSecTag> takes the key and value types from the field's
            // declared type, and ReadFrom uses the same pair.
            _ds.Write<string, BullBearSecTag>(this._mBullBearSecTag, 0);
        }
        /// <summary>
        /// struct input
        /// </summary>
        /// <param name="_is">ProtocolDecodeStream</param>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this._mBullBearSecTag = _is.Read<string, BullBearSecTag>(this._mBullBearSecTag, 0, false);
        }

        /// <summary>
        /// struct display
        /// </summary>
        /// <param name="_os">text writer</param>
        /// <param name="_level">display level</param>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display<string, BullBearSecTag>(this._mBullBearSecTag, l.ej(1628072632));
        }

    }

}
