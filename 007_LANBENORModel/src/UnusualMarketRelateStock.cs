/*
 * One related-stock row made of two strings and four floats. It is encoded under tags 0 to 5 in
 * declaration order, decoded under the same tags and printed by label. There are no nested structs
 * or lists, so the tag order shared by WriteTo and ReadFrom is the whole format.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class UnusualMarketRelateStock : ProtocolStruct
    {
        /// <summary>
        /// Strings start empty rather than null; the four floats start at zero.
        /// </summary>
        private string _sDtSecCode = "";
        private string _sSecName = "";
        private float _fScore;
        private float _fRise;
        private float _fFiveMinChangeSpeed;
        /// <summary>
        /// Declared as float, so tag 5 carries a float, and ReadFrom picks the float Read overload
        /// through this field's type. Changing the type to int would change the encoded type and
        /// stop matching data written as float.
        /// </summary>
        private float _iRelateRank;
        public UnusualMarketRelateStock()
        {
        }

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
        public float fScore
        {
            get
            {
                return this._fScore;
            }
            set
            {
                this._fScore = value;
            }
        }
        public float fRise
        {
            get
            {
                return this._fRise;
            }
            set
            {
                this._fRise = value;
            }
        }
        public float fFiveMinChangeSpeed
        {
            get
            {
                return this._fFiveMinChangeSpeed;
            }
            set
            {
                this._fFiveMinChangeSpeed = value;
            }
        }
        public float iRelateRank
        {
            get
            {
                return this._iRelateRank;
            }
            set
            {
                this._iRelateRank = value;
            }
        }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream os = new ProtocolEncodeStream(es);
            os.Write(this._sDtSecCode, 0);
            os.Write(this._sSecName, 1);
            os.Write(this._fScore, 2);
            os.Write(this._fRise, 3);
            os.Write(this._fFiveMinChangeSpeed, 4);
            // iRelateRank is written last, under tag 5, as a float; ReadFrom reads it last under
            // the same tag.
            os.Write(this._iRelateRank, 5);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this._sDtSecCode = _is.Read(this._sDtSecCode, 0, false);
            this._sSecName = _is.Read(this._sSecName, 1, false);
            this._fScore = _is.Read(this._fScore, 2, false);
            this._fRise = _is.Read(this._fRise, 3, false);
            this._fFiveMinChangeSpeed = _is.Read(this._fFiveMinChangeSpeed, 4, false);
            // Each read passes the field's current value and stores the result, so the reads
            // follow the write order tag for tag.
            this._iRelateRank = _is.Read(this._iRelateRank, 5, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this._sDtSecCode, "sDtSecCode");
            _ds.Display(this._sSecName, "sSecName");
            _ds.Display(this._fScore, "fScore");
            _ds.Display(this._fRise, "fRise");
            _ds.Display(this._fFiveMinChangeSpeed, "fFiveMinChangeSpeed");
            _ds.Display(this._iRelateRank, "iRelateRank");
        }
    }
}
