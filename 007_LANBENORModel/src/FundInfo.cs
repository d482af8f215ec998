/*
 * Describes one fund with twelve text fields and one integer flag, and converts it to and from the
 * protocol stream by fixed numeric tags. WriteTo writes the fields in tag order 0 to 12, ReadFrom
 * reads the same tags in the same order into the same properties, and Display prints each value
 * under its property name. Every field is a plain get/set pair with no checks, so the values are
 * stored exactly as a caller or the decoder supplies them.
 */
using System.Text;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
    public sealed class FundInfo : ProtocolStruct
    {
        /// <summary>
        /// Declared first but serialized last, as tag 12, because tags follow the property order
        /// rather than the field order.
        /// </summary>
        private int _iIsStructFund = 0;
        /// <summary>
        /// All string fields start as string.Empty rather than null, so a fresh FundInfo can be
        /// written or displayed without assigning anything.
        /// </summary>
        private string _sDtSecCode = string.Empty;
        private string _sCHNShortName = string.Empty;
        private string _sCHNFullName = string.Empty;
        private string _sFundDesc = string.Empty;
        private string _sFundType = string.Empty;
        private string _sFundOrgName = string.Empty;
        private string _sInvestType = string.Empty;
        private string _sInvestStyle = string.Empty;
        private string _sInvestTarget = string.Empty;
        private string _sInvestOrient = string.Empty;
        private string _sPerformanceBench = string.Empty;
        private string _sRiskEarn = string.Empty;

        public FundInfo()
        {
        }
        /// <summary>
        /// Serialized as tag 0, the first field on the stream.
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
        public string sCHNShortName
        {
            get
            {
                return this._sCHNShortName;
            }
            set
            {
                this._sCHNShortName = value;
            }
        }
        public string sCHNFullName
        {
            get
            {
                return this._sCHNFullName;
            }
            set
            {
                this._sCHNFullName = value;
            }
        }
        public string sFundDesc
        {
            get
            {
                return this._sFundDesc;
            }
            set
            {
                this._sFundDesc = value;
            }
        }
        public string sFundType
        {
            get
            {
                return this._sFundType;
            }
            set
            {
                this._sFundType = value;
            }
        }
        public string sFundOrgName
        {
            get
            {
                return this._sFundOrgName;
            }
            set
            {
                this._sFundOrgName = value;
            }
        }
        public string sInvestType
        {
            get
            {
                return this._sInvestType;
            }
            set
            {
                this._sInvestType = value;
            }
        }
        public string sInvestStyle
        {
            get
            {
                return this._sInvestStyle;
            }
            set
            {
                this._sInvestStyle = value;
            }
        }
        public string sInvestTarget
        {
            get
            {
                return this._sInvestTarget;
            }
            set
            {
                this._sInvestTarget = value;
            }
        }
        public string sInvestOrient
        {
            get
            {
                return this._sInvestOrient;
            }
            set
            {
                this._sInvestOrient = value;
            }
        }
        public string sPerformanceBench
        {
            get
            {
                return this._sPerformanceBench;
            }
            set
            {
                this._sPerformanceBench = value;
            }
        }
        public string sRiskEarn
        {
            get
            {
                return this._sRiskEarn;
            }
            set
            {
                this._sRiskEarn = value;
            }
        }
        /// <summary>
        /// Held as an int rather than a bool, so any integer passes through encode and decode
        /// unchanged; the setter does not restrict it to 0 or 1.
        /// </summary>
        public int iIsStructFund
        {
            get
            {
                return this._iIsStructFund;
            }
            set
            {
                this._iIsStructFund = value;
            }
        }
        /// <summary>
        /// Tags run 0 through 12 with no gaps; adding a field means taking the next free tag here
        /// and the same tag in ReadFrom, while reusing or reordering existing tags would change
        /// what peers read.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream encodeStream = new ProtocolEncodeStream(es);
            encodeStream.Write(this.sDtSecCode, 0);
            encodeStream.Write(this.sCHNShortName, 1);
            encodeStream.Write(this.sCHNFullName, 2);
            encodeStream.Write(this.sFundDesc, 3);
            encodeStream.Write(this.sFundType, 4);
            encodeStream.Write(this.sFundOrgName, 5);
            encodeStream.Write(this.sInvestType, 6);
            encodeStream.Write(this.sInvestStyle, 7);
            encodeStream.Write(this.sInvestTarget, 8);
            encodeStream.Write(this.sInvestOrient, 9);
            encodeStream.Write(this.sPerformanceBench, 10);
            encodeStream.Write(this.sRiskEarn, 11);
            encodeStream.Write(this.iIsStructFund, 12);
        }
        /// <summary>
        /// Mirrors WriteTo one line per field with the same tag, passing the current value to each
        /// Read and storing what is returned; every call passes false as the third argument.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.sDtSecCode = _is.Read(this.sDtSecCode, 0, false);
            this.sCHNShortName = _is.Read(this.sCHNShortName, 1, false);
            this.sCHNFullName = _is.Read(this.sCHNFullName, 2, false);
            this.sFundDesc = _is.Read(this.sFundDesc, 3, false);
            this.sFundType = _is.Read(this.sFundType, 4, false);
            this.sFundOrgName = _is.Read(this.sFundOrgName, 5, false);
            this.sInvestType = _is.Read(this.sInvestType, 6, false);
            this.sInvestStyle = _is.Read(this.sInvestStyle, 7, false);
            this.sInvestTarget = _is.Read(this.sInvestTarget, 8, false);
            this.sInvestOrient = _is.Read(this.sInvestOrient, 9, false);
            this.sPerformanceBench = _is.Read(this.sPerformanceBench, 10, false);
            this.sRiskEarn = _is.Read(this.sRiskEarn, 11, false);
            this.iIsStructFund = _is.Read(this.iIsStructFund, 12, false);
        }
        /// <summary>
        /// Prints in the same order as the tags, so the output can be lined up field by field
        /// against the encoded order.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(this.sDtSecCode, "sDtSecCode");
            displayer.Display(this.sCHNShortName, "sCHNShortName");
            displayer.Display(this.sCHNFullName, "sCHNFullName");
            displayer.Display(this.sFundDesc, "sFundDesc");
            displayer.Display(this.sFundType, "sFundType");
            displayer.Display(this.sFundOrgName, "sFundOrgName");
            displayer.Display(this.sInvestType, "sInvestType");
            displayer.Display(this.sInvestStyle, "sInvestStyle");
            displayer.Display(this.sInvestTarget, "sInvestTarget");
            displayer.Display(this.sInvestOrient, "sInvestOrient");
            displayer.Display(this.sPerformanceBench, "sPerformanceBench");
            displayer.Display(this.sRiskEarn, "sRiskEarn");
            displayer.Display(this.iIsStructFund, "iIsStructFund");
        }
    }
}
