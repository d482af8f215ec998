/*
 * A request for extended trend signals of one security. It carries a code, a type, a wanted count,
 * an offset, a right type and an int list named vKLineType. WriteTo sends them at tags 0 to 5 in
 * that order, ReadFrom reads the same tags back, and Display prints them. The constructor sets
 * iRightType to 1, so that is the only field with a non-default starting value, and the list
 * starts null.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    using l = Performance.Telemetry.TelemetryChannel.ChannelDelegate;


    /// <summary>
    /// struct BullBearTrendSigExtReq
    /// </summary>
    public sealed  class BullBearTrendSigExtReq : ProtocolStruct
    {
        private int _iType;
        private int _iWantNum;
        private int _iOffset;
        /// <summary>
        /// Null on construction; once assigned, it is written at tag 5 as the last field.
        /// </summary>
        private List<int> _vKLineType;
        private string _sSecCode = string.Empty;
        /// <summary>
        /// Declared after the list but written before it, at tag 4, because the tag order governs,
        /// not the declaration order.
        /// </summary>
        private int _iRightType;

        public BullBearTrendSigExtReq()
        {
            // A request that leaves iRightType unset still encodes 1 at tag 4.
            this._iRightType = 1;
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
        public int iRightType
        {
            get
            {
                return _iRightType;
            }
            set
            {
                _iRightType = value;
            }
        }
        public List<int> vKLineType
        {
            get
            {
                return _vKLineType;
            }
            set
            {
                _vKLineType = value;
            }
        }
        /// <summary>
        /// struct output
        /// </summary>
        /// <param name="es">ProtocolEncodeStream</param>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _ds = new ProtocolEncodeStream(es);
            // The code comes first at tag 0, then type, count, offset and right type, then the
            // list, and ReadFrom mirrors this exactly.
            _ds.Write(this._sSecCode, 0);
            _ds.Write(this._iType, 1);
            _ds.Write(this._iWantNum, 2);
            _ds.Write(this._iOffset, 3);
            _ds.Write(this._iRightType, 4);
            _ds.Write<int>(this._vKLineType, 5);
        }
        /// <summary>
        /// struct input
        /// </summary>
        /// <param name="_is">ProtocolDecodeStream</param>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The reads mirror the writes one for one, with false as the last argument throughout,
            // and each result replaces its field.
            this._sSecCode = _is.Read(this._sSecCode, 0, false);
            this._iType = _is.Read(this._iType, 1, false);
            this._iWantNum = _is.Read(this._iWantNum, 2, false);
            this._iOffset = _is.Read(this._iOffset, 3, false);
            this._iRightType = _is.Read(this._iRightType, 4, false);
            this._vKLineType = _is.Read<int>(this._vKLineType, 5, false);
        }

        /// <summary>
        /// struct display
        /// </summary>
        /// <param name="_os">text writer</param>
        /// <param name="_level">display level</param>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this._sSecCode, l.ej(1628061741));
            _ds.Display(this._iType, l.ej(1628063021));
            _ds.Display(this._iWantNum, l.ej(1628062191));
            _ds.Display(this._iOffset, l.ej(1628072195));
            // iRightType and vKLineType have label keys of their own; the other four fields reuse
            // the keys of the same fields in other structs.
            _ds.Display(this._iRightType, l.ej(1628071225));
            _ds.Display<int>(this._vKLineType, l.ej(1628071208));
        }

    }

}
