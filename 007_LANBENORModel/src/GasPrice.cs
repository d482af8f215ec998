/*
 * Holds one district's name and four float prices and converts them to and from the protocol
 * stream by tags 0 to 4. WriteTo, ReadFrom and Display all walk the fields in the same order:
 * sDistrict first, then fPrice1 through fPrice4.
 */
using System.Text;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
    ///<summary>
    /// 油价结构
    ///</summary>
    public sealed class GasPrice : ProtocolStruct
    {
        /// <summary>
        /// Starts as string.Empty so an unnamed district still encodes as a string.
        /// </summary>
        private string _sDistrict = string.Empty;
        /// <summary>
        /// All four prices default to 0, so a price never assigned is indistinguishable from a real
        /// zero price after a round trip.
        /// </summary>
        private float _fPrice1 = 0;
        private float _fPrice2 = 0;
        private float _fPrice3 = 0;
        private float _fPrice4 = 0;
   
        public GasPrice()
        {
        }
        /// <summary>
        /// 省市
        /// </summary>
        public string sDistrict
        {
            get
            {
                return this._sDistrict;
            }
            set
            {
                this._sDistrict = value;
            }
        }
        /// <summary>
        /// 93号
        /// </summary>
        public float fPrice1
        {
            get
            {
                return this._fPrice1;
            }
            set
            {
                this._fPrice1 = value;
            }
        }
        /// <summary>
        /// 97号
        /// </summary>
        public float fPrice2
        {
            get
            {
                return this._fPrice2;
            }
            set
            {
                this._fPrice2 = value;
            }
        }
        /// <summary>
        /// 0号
        /// </summary>
        public float fPrice3
        {
            // Tag order follows the property number, not the grade in the summaries: this one is
            // tag 3 and fPrice4 is tag 4.
            get
            {
                return this._fPrice3;
            }
            set
            {
                this._fPrice3 = value;
            }
        }
        /// <summary>
        /// 95号
        /// </summary>
        public float fPrice4
        {
            get
            {
                return this._fPrice4;
            }
            set
            {
                this._fPrice4 = value;
            }
        }
        /// <summary>
        /// Prices are written as floats with tags 1 to 4 after the district at tag 0; a new grade
        /// would need a new tag here and the same tag in ReadFrom.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream encodeStream = new ProtocolEncodeStream(es);
            encodeStream.Write(this.sDistrict, 0);
            encodeStream.Write(this.fPrice1, 1);
            encodeStream.Write(this.fPrice2, 2);
            encodeStream.Write(this.fPrice3, 3);
            encodeStream.Write(this.fPrice4, 4);
        }
        /// <summary>
        /// Each Read receives the current value and tag and its result overwrites the property,
        /// with false as the third argument throughout.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.sDistrict = _is.Read(this.sDistrict, 0, false);
            this.fPrice1 = _is.Read(this.fPrice1, 1, false);
            this.fPrice2 = _is.Read(this.fPrice2, 2, false);
            this.fPrice3 = _is.Read(this.fPrice3, 3, false);
            this.fPrice4 = _is.Read(this.fPrice4, 4, false);
        }
        /// <summary>
        /// Prints fields under their property names, so fPrice1 to fPrice4 appear numbered rather
        /// than by grade.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(this.sDistrict, "sDistrict");
            displayer.Display(this.fPrice1, "fPrice1");
            displayer.Display(this.fPrice2, "fPrice2");
            displayer.Display(this.fPrice3, "fPrice3");
            displayer.Display(this.fPrice4, "fPrice4");
        }
    }
}
