/*
 * Describes one entry of a code, a name and a float price, and converts it to and from the tagged
 * protocol form. Tags 0 and 1 carry the two strings and tag 2 the float. Display prints the same
 * three fields in that order.
 */
using System.Text;

namespace LANBENOR.Model
{
    public sealed class IntelliStock : LANBENOR.Core.Protocol.ProtocolStruct
    {
        /// <summary>
        /// Both strings default to string.Empty, and fSelectedPrice defaults to 0.0f.
        /// </summary>
        string _sDtSecCode = string.Empty;

        /// <summary>
        /// Property sDtSecCode.
        /// </summary>
        public string sDtSecCode
        {
            get
            {
                return this._sDtSecCode;
            }
            set
            {
                this._sDtSecCode = value;
            }
        }

        string _sSecName = string.Empty;

        /// <summary>
        /// Property sSecName.
        /// </summary>
        public string sSecName
        {
            get
            {
                return this._sSecName;
            }
            set
            {
                this._sSecName = value;
            }
        }

        float _fSelectedPrice;

        /// <summary>
        /// Property fSelectedPrice.
        /// </summary>
        public float fSelectedPrice
        {
            get
            {
                return this._fSelectedPrice;
            }
            set
            {
                this._fSelectedPrice = value;
            }
        }

        public IntelliStock()
        {
        }

        /// <summary>
        /// Write to stream.
        /// </summary>
        /// <param name="es">ProtocolEncodeStream.</param>
        public override void WriteTo(LANBENOR.Core.Protocol.ProtocolEncodeStream es)
        {
            // Uses a new encoder over the caller's stream. A field added later needs a tag above 2
            // that is used the same way in both WriteTo and ReadFrom.
            LANBENOR.Core.Protocol.ProtocolEncodeStream _os = new LANBENOR.Core.Protocol.ProtocolEncodeStream(es);
            _os.Write(this.sDtSecCode, 0);
            _os.Write(this.sSecName, 1);
            _os.Write(this.fSelectedPrice, 2);
        }

        /// <summary>
        /// Read from stream.
        /// </summary>
        /// <param name="_is">ProtocolDecodeStream.</param>
        public override void ReadFrom(LANBENOR.Core.Protocol.ProtocolDecodeStream _is)
        {
            // Reads back by the same tags, passing each field's current value alongside.
            this.sDtSecCode = _is.Read(this.sDtSecCode, 0, false);
            this.sSecName = _is.Read(this.sSecName, 1, false);
            this.fSelectedPrice = _is.Read(this.fSelectedPrice, 2, false);
        }

        /// <summary>
        /// Display as string.
        /// </summary>
        /// <param name="_os">StringBuilder.</param>
        /// <param name="_level">Displayer level.</param>
        public override void Display(StringBuilder _os, int _level)
        {
            // Display order and labels follow the write order.
            LANBENOR.Core.Protocol.ProtocolDisplayer _ds = new LANBENOR.Core.Protocol.ProtocolDisplayer(_os, _level);
            _ds.Display(this.sDtSecCode, @"sDtSecCode");
            _ds.Display(this.sSecName, @"sSecName");
            _ds.Display(this.fSelectedPrice, @"fSelectedPrice");
        }
    }
}
