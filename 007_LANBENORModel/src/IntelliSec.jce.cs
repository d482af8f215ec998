/*
 * Carries a record of two strings and five floats and moves it through the protocol stream.
 * WriteTo encodes the fields under tags 0 to 6, ReadFrom decodes them from the same tags into the
 * properties, and Display writes each one with its name. The tag numbers are the only link between
 * the encoded form and the fields, so both methods must keep each property on the same tag.
 */
using System.Text;

namespace LANBENOR.Model
{
    public sealed class IntelliSec : LANBENOR.Core.Protocol.ProtocolStruct
    {
        /// <summary>
        /// Both string fields start as string.Empty rather than null, so a new instance written
        /// before any assignment sends empty text under tags 0 and 1.
        /// </summary>
        string _sChnName = string.Empty;

        /// <summary>
        /// Property sChnName.
        /// </summary>
        public string sChnName
        {
            get
            {
                return this._sChnName;
            }
            set
            {
                this._sChnName = value;
            }
        }

        string _sDtCode = string.Empty;

        /// <summary>
        /// Property sDtCode.
        /// </summary>
        public string sDtCode
        {
            get
            {
                return this._sDtCode;
            }
            set
            {
                this._sDtCode = value;
            }
        }

        /// <summary>
        /// The five float fields start at 0.0f and follow the strings on the wire, taking tags 2
        /// through 6 in declaration order.
        /// </summary>
        float _fFirstIncrease;

        /// <summary>
        /// Property fFirstIncrease.
        /// </summary>
        public float fFirstIncrease
        {
            get
            {
                return this._fFirstIncrease;
            }
            set
            {
                this._fFirstIncrease = value;
            }
        }

        float _fToNowIncrease;

        /// <summary>
        /// Property fToNowIncrease.
        /// </summary>
        public float fToNowIncrease
        {
            get
            {
                return this._fToNowIncrease;
            }
            set
            {
                this._fToNowIncrease = value;
            }
        }

        float _fDayAvgIncrease;

        /// <summary>
        /// Property fDayAvgIncrease.
        /// </summary>
        public float fDayAvgIncrease
        {
            get
            {
                return this._fDayAvgIncrease;
            }
            set
            {
                this._fDayAvgIncrease = value;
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

        float _fMaxIncrease;

        /// <summary>
        /// Property fMaxIncrease.
        /// </summary>
        public float fMaxIncrease
        {
            get
            {
                return this._fMaxIncrease;
            }
            set
            {
                this._fMaxIncrease = value;
            }
        }

        /// <summary>
        /// Nothing is set here; the strings are already empty and the floats zero from their
        /// initializers.
        /// </summary>
        public IntelliSec()
        {
        }

        /// <summary>
        /// Write to stream.
        /// </summary>
        /// <param name="es">ProtocolEncodeStream.</param>
        public override void WriteTo(LANBENOR.Core.Protocol.ProtocolEncodeStream es)
        {
            // A fresh encoder is built over the caller's stream for this struct's fields.
            LANBENOR.Core.Protocol.ProtocolEncodeStream _os = new LANBENOR.Core.Protocol.ProtocolEncodeStream(es);
            _os.Write(this.sChnName, 0);
            _os.Write(this.sDtCode, 1);
            // fFirstIncrease at tag 2 is the first float. Reordering these lines changes no tag,
            // but changing a number moves the field for every reader.
            _os.Write(this.fFirstIncrease, 2);
            _os.Write(this.fToNowIncrease, 3);
            _os.Write(this.fDayAvgIncrease, 4);
            _os.Write(this.fSelectedPrice, 5);
            _os.Write(this.fMaxIncrease, 6);
        }

        /// <summary>
        /// Read from stream.
        /// </summary>
        /// <param name="_is">ProtocolDecodeStream.</param>
        public override void ReadFrom(LANBENOR.Core.Protocol.ProtocolDecodeStream _is)
        {
            // Each call receives the current value, an empty string on a new object, along with
            // the tag the field was written under.
            this.sChnName = _is.Read(this.sChnName, 0, false);
            this.sDtCode = _is.Read(this.sDtCode, 1, false);
            this.fFirstIncrease = _is.Read(this.fFirstIncrease, 2, false);
            this.fToNowIncrease = _is.Read(this.fToNowIncrease, 3, false);
            this.fDayAvgIncrease = _is.Read(this.fDayAvgIncrease, 4, false);
            this.fSelectedPrice = _is.Read(this.fSelectedPrice, 5, false);
            this.fMaxIncrease = _is.Read(this.fMaxIncrease, 6, false);
        }

        /// <summary>
        /// Display as string.
        /// </summary>
        /// <param name="_os">StringBuilder.</param>
        /// <param name="_level">Displayer level.</param>
        public override void Display(StringBuilder _os, int _level)
        {
            // Output order and labels mirror WriteTo, so a dump reads top to bottom in tag order 0
            // to 6.
            LANBENOR.Core.Protocol.ProtocolDisplayer _ds = new LANBENOR.Core.Protocol.ProtocolDisplayer(_os, _level);
            _ds.Display(this.sChnName, @"sChnName");
            _ds.Display(this.sDtCode, @"sDtCode");
            _ds.Display(this.fFirstIncrease, @"fFirstIncrease");
            _ds.Display(this.fToNowIncrease, @"fToNowIncrease");
            _ds.Display(this.fDayAvgIncrease, @"fDayAvgIncrease");
            _ds.Display(this.fSelectedPrice, @"fSelectedPrice");
            _ds.Display(this.fMaxIncrease, @"fMaxIncrease");
        }
    }
}
