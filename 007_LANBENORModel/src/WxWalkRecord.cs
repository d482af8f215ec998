/*
 * Describes one record of ten fields, mixing integers and strings, each tied to a tag from 0 to 9.
 * ReadFrom, WriteTo and Display walk the fields in the same tag order. WxWalkRecordListRsp holds a
 * list of these records, and the request types that follow also carry an integer named eType.
 */
namespace LANBENOR.Model
{
    using System.Text;
    using LANBENOR.Core.Protocol;

    public sealed class WxWalkRecord : ProtocolStruct
    {
        private int _iID;
        private int _iTID;
        private int _iSourceID;
        /// <summary>
        /// The string fields start as string.Empty, so an instance built with the parameterless
        /// constructor has no null strings.
        /// </summary>
        private string _sTitle = string.Empty;
        /// <summary>
        /// iNumber sits at tag 4, between two strings, so tag numbers follow declaration order
        /// rather than grouping fields by type.
        /// </summary>
        private int _iNumber;
        private string _sExpertName = string.Empty;
        private string _sAbstracts = string.Empty;
        /// <summary>
        /// eType is a plain int, not an enum type, and nothing in this class checks its value
        /// before it is read or written at tag 7.
        /// </summary>
        private int _eType;
        private string _sUrl = string.Empty;
        private string _sInformationTime = string.Empty;

        public WxWalkRecord()
        {
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(this.iID, "iID");
            displayer.Display(this.iTID, "iTID");
            displayer.Display(this.iSourceID, "iSourceID");
            displayer.Display(this.sTitle, "sTitle");
            displayer.Display(this.iNumber, "iNumber");
            displayer.Display(this.sExpertName, "sExpertName");
            displayer.Display(this.sAbstracts, "sAbstracts");
            displayer.Display(this.eType, "eType");
            displayer.Display(this.sUrl, "sUrl");
            displayer.Display(this.sInformationTime, "sInformationTime");
        }

        /// <summary>
        /// Read is passed each field's current value and its tag. Numbering runs 0 to 9 in
        /// declaration order and has to agree with WriteTo.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.iID = _is.Read(this.iID, 0, false);
            this.iTID = _is.Read(this.iTID, 1, false);
            this.iSourceID = _is.Read(this.iSourceID, 2, false);
            this.sTitle = _is.Read(this.sTitle, 3, false);
            this.iNumber = _is.Read(this.iNumber, 4, false);
            this.sExpertName = _is.Read(this.sExpertName, 5, false);
            this.sAbstracts = _is.Read(this.sAbstracts, 6, false);
            this.eType = _is.Read(this.eType, 7, false);
            this.sUrl = _is.Read(this.sUrl, 8, false);
            this.sInformationTime = _is.Read(this.sInformationTime, 9, false);
        }

        /// <summary>
        /// All ten fields are written into a new ProtocolEncodeStream wrapping es, in the same 0 to
        /// 9 order that ReadFrom and Display use.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream stream = new ProtocolEncodeStream(es);
            stream.Write(this.iID, 0);
            stream.Write(this.iTID, 1);
            stream.Write(this.iSourceID, 2);
            stream.Write(this.sTitle, 3);
            stream.Write(this.iNumber, 4);
            stream.Write(this.sExpertName, 5);
            stream.Write(this.sAbstracts, 6);
            stream.Write(this.eType, 7);
            stream.Write(this.sUrl, 8);
            stream.Write(this.sInformationTime, 9);
        }

        public int iID
        {
            get
            {
                return this._iID;
            }
            set
            {
                this._iID = value;
            }
        }

        public int iTID
        {
            get
            {
                return this._iTID;
            }
            set
            {
                this._iTID = value;
            }
        }

        public int iSourceID
        {
            get
            {
                return this._iSourceID;
            }
            set
            {
                this._iSourceID = value;
            }
        }

        public string sTitle
        {
            get
            {
                return this._sTitle;
            }
            set
            {
                this._sTitle = value;
            }
        }

        public int iNumber
        {
            get
            {
                return this._iNumber;
            }
            set
            {
                this._iNumber = value;
            }
        }

        public string sExpertName
        {
            get
            {
                return this._sExpertName;
            }
            set
            {
                this._sExpertName = value;
            }
        }

        public string sAbstracts
        {
            get
            {
                return this._sAbstracts;
            }
            set
            {
                this._sAbstracts = value;
            }
        }

        public int eType
        {
            get
            {
                return this._eType;
            }
            set
            {
                this._eType = value;
            }
        }

        public string sUrl
        {
            get
            {
                return this._sUrl;
            }
            set
            {
                this._sUrl = value;
            }
        }

        public string sInformationTime
        {
            get
            {
                return this._sInformationTime;
            }
            set
            {
                this._sInformationTime = value;
            }
        }
    }
}
