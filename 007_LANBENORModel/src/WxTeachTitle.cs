/*
 * Describes one entry of the list that WxTeachListRsp carries: three integers followed by five
 * strings, each bound to a fixed tag from 0 to 7. ReadFrom, WriteTo and Display walk the fields in
 * the same tag order. The strings start as string.Empty, so a freshly built instance holds no null
 * text until a caller assigns one.
 */
namespace LANBENOR.Model
{
    using System.Text;
    using LANBENOR.Core.Protocol;

    public sealed class WxTeachTitle : ProtocolStruct
    {
        /// <summary>
        /// The integer fields take tags 0 to 2, in the order they are declared.
        /// </summary>
        private int _iID;
        private int _iTID;
        private int _iSourceID;
        /// <summary>
        /// From here the string fields take tags 3 to 7, again in declaration order, and each is
        /// initialised to string.Empty rather than null.
        /// </summary>
        private string _sTitle = string.Empty;
        private string _sTitleImage = string.Empty;
        private string _sInformationTime = string.Empty;
        /// <summary>
        /// sReadCount and sLaudCount are held as strings, not numbers, so they are read and written
        /// as strings at tags 6 and 7.
        /// </summary>
        private string _sReadCount = string.Empty;
        private string _sLaudCount = string.Empty;

        public WxTeachTitle()
        {
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(this.iID, "iID");
            displayer.Display(this.iTID, "iTID");
            displayer.Display(this.iSourceID, "iSourceID");
            displayer.Display(this.sTitle, "sTitle");
            displayer.Display(this.sTitleImage, "sTitleImage");
            displayer.Display(this.sInformationTime, "sInformationTime");
            displayer.Display(this.sReadCount, "sReadCount");
            displayer.Display(this.sLaudCount, "sLaudCount");
        }

        /// <summary>
        /// Each Read is passed the field's current value along with its tag, and the returned value
        /// replaces the field. The third argument is false for every field in this type.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.iID = _is.Read(this.iID, 0, false);
            this.iTID = _is.Read(this.iTID, 1, false);
            this.iSourceID = _is.Read(this.iSourceID, 2, false);
            this.sTitle = _is.Read(this.sTitle, 3, false);
            this.sTitleImage = _is.Read(this.sTitleImage, 4, false);
            this.sInformationTime = _is.Read(this.sInformationTime, 5, false);
            this.sReadCount = _is.Read(this.sReadCount, 6, false);
            this.sLaudCount = _is.Read(this.sLaudCount, 7, false);
        }

        /// <summary>
        /// The tags written here, 0 through 7, must match ReadFrom one for one. A new field needs a
        /// tag not yet used, such as 8, in ReadFrom, WriteTo and Display alike.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream stream = new ProtocolEncodeStream(es);
            stream.Write(this.iID, 0);
            stream.Write(this.iTID, 1);
            stream.Write(this.iSourceID, 2);
            stream.Write(this.sTitle, 3);
            stream.Write(this.sTitleImage, 4);
            stream.Write(this.sInformationTime, 5);
            stream.Write(this.sReadCount, 6);
            stream.Write(this.sLaudCount, 7);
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

        public string sTitleImage
        {
            get
            {
                return this._sTitleImage;
            }
            set
            {
                this._sTitleImage = value;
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

        public string sReadCount
        {
            get
            {
                return this._sReadCount;
            }
            set
            {
                this._sReadCount = value;
            }
        }

        public string sLaudCount
        {
            get
            {
                return this._sLaudCount;
            }
            set
            {
                this._sLaudCount = value;
            }
        }
    }
}
