/*
 * Holds a record of four strings and one long and moves it through the protocol stream. WriteTo
 * assigns tags 0 to 4 in declaration order, ReadFrom reads the same tags back into the properties,
 * and Display prints each field with its name.
 */
using System.Text;

namespace LANBENOR.Model
{
    public sealed class InternalReference : LANBENOR.Core.Protocol.ProtocolStruct
    {
        /// <summary>
        /// The four string fields start as string.Empty, so an unset one encodes as empty text.
        /// </summary>
        string _sReferenceId = string.Empty;

        /// <summary>
        /// Property sReferenceId.
        /// </summary>
        public string sReferenceId
        {
            get
            {
                return this._sReferenceId;
            }
            set
            {
                this._sReferenceId = value;
            }
        }

        string _sTitle = string.Empty;

        /// <summary>
        /// Property sTitle.
        /// </summary>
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

        string _sSummary = string.Empty;

        /// <summary>
        /// Property sSummary.
        /// </summary>
        public string sSummary
        {
            get
            {
                return this._sSummary;
            }
            set
            {
                this._sSummary = value;
            }
        }

        /// <summary>
        /// Zero until set; it sits at tag 3, between sSummary and sContent.
        /// </summary>
        long _lCreateTime;

        /// <summary>
        /// Property lCreateTime.
        /// </summary>
        public long lCreateTime
        {
            get
            {
                return this._lCreateTime;
            }
            set
            {
                this._lCreateTime = value;
            }
        }

        string _sContent = string.Empty;

        /// <summary>
        /// Property sContent.
        /// </summary>
        public string sContent
        {
            get
            {
                return this._sContent;
            }
            set
            {
                this._sContent = value;
            }
        }

        /// <summary>
        /// No setup beyond the field initializers.
        /// </summary>
        public InternalReference()
        {
        }

        /// <summary>
        /// Write to stream.
        /// </summary>
        /// <param name="es">ProtocolEncodeStream.</param>
        public override void WriteTo(LANBENOR.Core.Protocol.ProtocolEncodeStream es)
        {
            // Builds a fresh encoder over the caller's stream, then writes sReferenceId at tag 0
            // through sContent at tag 4.
            LANBENOR.Core.Protocol.ProtocolEncodeStream _os = new LANBENOR.Core.Protocol.ProtocolEncodeStream(es);
            _os.Write(this.sReferenceId, 0);
            _os.Write(this.sTitle, 1);
            _os.Write(this.sSummary, 2);
            // The long uses the same Write overload family as the strings, with the overload
            // chosen by its type.
            _os.Write(this.lCreateTime, 3);
            _os.Write(this.sContent, 4);
        }

        /// <summary>
        /// Read from stream.
        /// </summary>
        /// <param name="_is">ProtocolDecodeStream.</param>
        public override void ReadFrom(LANBENOR.Core.Protocol.ProtocolDecodeStream _is)
        {
            // Each read passes the current value and the tag; on a new object those values are
            // empty strings and zero.
            this.sReferenceId = _is.Read(this.sReferenceId, 0, false);
            this.sTitle = _is.Read(this.sTitle, 1, false);
            this.sSummary = _is.Read(this.sSummary, 2, false);
            this.lCreateTime = _is.Read(this.lCreateTime, 3, false);
            this.sContent = _is.Read(this.sContent, 4, false);
        }

        /// <summary>
        /// Display as string.
        /// </summary>
        /// <param name="_os">StringBuilder.</param>
        /// <param name="_level">Displayer level.</param>
        public override void Display(StringBuilder _os, int _level)
        {
            // Prints in write order, so the dump lines up with tags 0 to 4.
            LANBENOR.Core.Protocol.ProtocolDisplayer _ds = new LANBENOR.Core.Protocol.ProtocolDisplayer(_os, _level);
            _ds.Display(this.sReferenceId, @"sReferenceId");
            _ds.Display(this.sTitle, @"sTitle");
            _ds.Display(this.sSummary, @"sSummary");
            _ds.Display(this.lCreateTime, @"lCreateTime");
            _ds.Display(this.sContent, @"sContent");
        }
    }
}
