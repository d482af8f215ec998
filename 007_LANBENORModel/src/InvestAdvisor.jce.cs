/*
 * Carries three strings, sName, sOrgName and sFaceUrl, and encodes them under tags 0, 1 and 2.
 * ReadFrom restores them from those tags, and Display prints them by name. InvestAdviseInfo embeds
 * this struct at its tag 3.
 */
using System.Text;

namespace LANBENOR.Model
{
    public sealed class InvestAdvisor : LANBENOR.Core.Protocol.ProtocolStruct
    {
        /// <summary>
        /// All three strings start as string.Empty, so an advisor with nothing set still encodes
        /// three empty values.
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

        string _sOrgName = string.Empty;

        /// <summary>
        /// Property sOrgName.
        /// </summary>
        public string sOrgName
        {
            get
            {
                return this._sOrgName;
            }
            set
            {
                this._sOrgName = value;
            }
        }

        string _sFaceUrl = string.Empty;

        /// <summary>
        /// Property sFaceUrl.
        /// </summary>
        public string sFaceUrl
        {
            get
            {
                return this._sFaceUrl;
            }
            set
            {
                this._sFaceUrl = value;
            }
        }

        public InvestAdvisor()
        {
        }

        /// <summary>
        /// Write to stream.
        /// </summary>
        /// <param name="es">ProtocolEncodeStream.</param>
        public override void WriteTo(LANBENOR.Core.Protocol.ProtocolEncodeStream es)
        {
            // Tag order matches declaration order, and ReadFrom relies on these same numbers.
            LANBENOR.Core.Protocol.ProtocolEncodeStream _os = new LANBENOR.Core.Protocol.ProtocolEncodeStream(es);
            _os.Write(this.sName, 0);
            _os.Write(this.sOrgName, 1);
            _os.Write(this.sFaceUrl, 2);
        }

        /// <summary>
        /// Read from stream.
        /// </summary>
        /// <param name="_is">ProtocolDecodeStream.</param>
        public override void ReadFrom(LANBENOR.Core.Protocol.ProtocolDecodeStream _is)
        {
            // Each string is read with its current value and tag, then assigned back to the
            // property.
            this.sName = _is.Read(this.sName, 0, false);
            this.sOrgName = _is.Read(this.sOrgName, 1, false);
            this.sFaceUrl = _is.Read(this.sFaceUrl, 2, false);
        }

        /// <summary>
        /// Display as string.
        /// </summary>
        /// <param name="_os">StringBuilder.</param>
        /// <param name="_level">Displayer level.</param>
        public override void Display(StringBuilder _os, int _level)
        {
            // Prints the three fields in tag order.
            LANBENOR.Core.Protocol.ProtocolDisplayer _ds = new LANBENOR.Core.Protocol.ProtocolDisplayer(_os, _level);
            _ds.Display(this.sName, @"sName");
            _ds.Display(this.sOrgName, @"sOrgName");
            _ds.Display(this.sFaceUrl, @"sFaceUrl");
        }
    }
}
