/*
 * Represents one holder entry: a name, a ratio, a change code, change details and a code string,
 * moved through the protocol stream by tags 0 to 4. WriteTo and ReadFrom walk the same five tags
 * in the same order, and Display prints them by property name.
 */
using System.Text;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
    public sealed class Fundsholder : ProtocolStruct
    {
        /// <summary>
        /// Holds the change code as an int; it is written as tag 2, between sRatio and
        /// sChangeDetail, even though it is the first field declared.
        /// </summary>
        private int _eShareholderChange = 0;
        private string _sName = string.Empty;
        /// <summary>
        /// The ratio is kept as text, so any numeric use needs parsing by the caller; it starts as
        /// string.Empty like the other strings.
        /// </summary>
        private string _sRatio = string.Empty;
        private string _sChangeDetail = string.Empty;
        private string _sUniCode = string.Empty;

        public Fundsholder()
        {
        }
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
        public string sRatio
        {
            get
            {
                return this._sRatio;
            }
            set
            {
                this._sRatio = value;
            }
        }
        public int eShareholderChange
        {
            get
            {
                return this._eShareholderChange;
            }
            set
            {
                this._eShareholderChange = value;
            }
        }
        public string sChangeDetail
        {
            get
            {
                return this._sChangeDetail;
            }
            set
            {
                this._sChangeDetail = value;
            }
        }
        public string sUniCode
        {
            get
            {
                return this._sUniCode;
            }
            set
            {
                this._sUniCode = value;
            }
        }
        /// <summary>
        /// Write order is sName, sRatio, eShareholderChange, sChangeDetail, sUniCode with tags 0 to
        /// 4; the same tag-to-field pairs must be kept in ReadFrom.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream encodeStream = new ProtocolEncodeStream(es);
            encodeStream.Write(this.sName, 0);
            encodeStream.Write(this.sRatio, 1);
            encodeStream.Write(this.eShareholderChange, 2);
            encodeStream.Write(this.sChangeDetail, 3);
            encodeStream.Write(this.sUniCode, 4);
        }
        /// <summary>
        /// Each Read gets the current value and the tag and its result replaces the property, with
        /// false as the third argument for all five fields.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.sName = _is.Read(this.sName, 0, false);
            this.sRatio = _is.Read(this.sRatio, 1, false);
            this.eShareholderChange = _is.Read(this.eShareholderChange, 2, false);
            this.sChangeDetail = _is.Read(this.sChangeDetail, 3, false);
            this.sUniCode = _is.Read(this.sUniCode, 4, false);
        }
        /// <summary>
        /// Output order matches the tag order used on the wire.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(this.sName, "sName");
            displayer.Display(this.sRatio, "sRatio");
            displayer.Display(this.eShareholderChange, "eShareholderChange");
            displayer.Display(this.sChangeDetail, "sChangeDetail");
            displayer.Display(this.sUniCode, "sUniCode");
        }
    }
}
