/*
 * Holds a name, a float fPercent and an int count under tags 0, 1 and 2, and converts them to and
 * from the protocol stream; Display prints them by name. InvestDNA carries a list of these at its
 * tag 2.
 */
using System.Text;

namespace LANBENOR.Model
{
    public sealed class InvestIndusty : LANBENOR.Core.Protocol.ProtocolStruct
    {
        /// <summary>
        /// sName starts empty, fPercent at 0.0f and iSecCount at zero.
        /// </summary>
        string _sName = string.Empty;

        /// <summary>
        /// Property sName.
        /// </summary>
        public string sName
        {
            get
            {
                return this._sName;
            }
            set
            {
                this._sName = value;
            }
        }

        float _fPercent;

        /// <summary>
        /// Property fPercent.
        /// </summary>
        public float fPercent
        {
            get
            {
                return this._fPercent;
            }
            set
            {
                this._fPercent = value;
            }
        }

        int _iSecCount;

        /// <summary>
        /// Property iSecCount.
        /// </summary>
        public int iSecCount
        {
            get
            {
                return this._iSecCount;
            }
            set
            {
                this._iSecCount = value;
            }
        }

        public InvestIndusty()
        {
        }

        /// <summary>
        /// Write to stream.
        /// </summary>
        /// <param name="es">ProtocolEncodeStream.</param>
        public override void WriteTo(LANBENOR.Core.Protocol.ProtocolEncodeStream es)
        {
            // Writes the three fields in declaration order, each under its fixed tag.
            LANBENOR.Core.Protocol.ProtocolEncodeStream _os = new LANBENOR.Core.Protocol.ProtocolEncodeStream(es);
            _os.Write(this.sName, 0);
            _os.Write(this.fPercent, 1);
            _os.Write(this.iSecCount, 2);
        }

        /// <summary>
        /// Read from stream.
        /// </summary>
        /// <param name="_is">ProtocolDecodeStream.</param>
        public override void ReadFrom(LANBENOR.Core.Protocol.ProtocolDecodeStream _is)
        {
            // Reads the same three tags back, passing each field's current value along.
            this.sName = _is.Read(this.sName, 0, false);
            this.fPercent = _is.Read(this.fPercent, 1, false);
            this.iSecCount = _is.Read(this.iSecCount, 2, false);
        }

        /// <summary>
        /// Display as string.
        /// </summary>
        /// <param name="_os">StringBuilder.</param>
        /// <param name="_level">Displayer level.</param>
        public override void Display(StringBuilder _os, int _level)
        {
            // Prints the fields in the same order they are written.
            LANBENOR.Core.Protocol.ProtocolDisplayer _ds = new LANBENOR.Core.Protocol.ProtocolDisplayer(_os, _level);
            _ds.Display(this.sName, @"sName");
            _ds.Display(this.fPercent, @"fPercent");
            _ds.Display(this.iSecCount, @"iSecCount");
        }
    }
}
