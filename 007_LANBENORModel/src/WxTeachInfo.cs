/*
 * Holds one item of three int ids (iID, iTID, iSourceID) and six strings: a title, a title image,
 * an information time, content, a read count and a laud count. WriteTo encodes them under tags 0
 * to 8 in declaration order, ReadFrom decodes the same tags back into the properties, and Display
 * prints each by name. Its three ids sit at the same tags 0 to 2 as those in WxTalkFree.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class WxTeachInfo : ProtocolStruct
    {
        public WxTeachInfo()
        {
        }

        /// <summary>
        /// iID, iTID and iSourceID are plain ints, and no relation between them is checked here.
        /// </summary>
        private int _iID;

        private int _iTID;

        private int _iSourceID;

        private string _sTitle = string.Empty;

        private string _sTitleImage = string.Empty;

        /// <summary>
        /// sInformationTime is a string, not a numeric time, so ordering by it needs parsing first.
        /// </summary>
        private string _sInformationTime = string.Empty;

        private string _sContent = string.Empty;

        /// <summary>
        /// sReadCount and sLaudCount are strings, not ints, so incrementing or comparing them needs
        /// parsing, and nothing here rejects a non-numeric value.
        /// </summary>
        private string _sReadCount = string.Empty;

        private string _sLaudCount = string.Empty;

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


        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            // Ints come first at tags 0 to 2, then strings at 3 to 8. Changing sReadCount or
            // sLaudCount to int would switch the Write overload used for tags 7 and 8, so ReadFrom
            // and any peer's layout would need the same change.
            _os.Write(iID, 0);
            _os.Write(iTID, 1);
            _os.Write(iSourceID, 2);
            _os.Write(sTitle, 3);
            _os.Write(sTitleImage, 4);
            _os.Write(sInformationTime, 5);
            _os.Write(sContent, 6);
            _os.Write(sReadCount, 7);
            _os.Write(sLaudCount, 8);
        }


        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Reads use the same tags as WriteTo, and each current value selects the overload for
            // its field's type.
            iID = _is.Read(iID, 0, false);
            iTID = _is.Read(iTID, 1, false);
            iSourceID = _is.Read(iSourceID, 2, false);
            sTitle = _is.Read(sTitle, 3, false);
            sTitleImage = _is.Read(sTitleImage, 4, false);
            sInformationTime = _is.Read(sInformationTime, 5, false);
            sContent = _is.Read(sContent, 6, false);
            sReadCount = _is.Read(sReadCount, 7, false);
            sLaudCount = _is.Read(sLaudCount, 8, false);
        }


        public override void Display(StringBuilder _os, int _level)
        {
            // Labels are literal strings and do not follow a property rename.
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

            _ds.Display(iID, "iID");
            _ds.Display(iTID, "iTID");
            _ds.Display(iSourceID, "iSourceID");
            _ds.Display(sTitle, "sTitle");
            _ds.Display(sTitleImage, "sTitleImage");
            _ds.Display(sInformationTime, "sInformationTime");
            _ds.Display(sContent, "sContent");
            _ds.Display(sReadCount, "sReadCount");
            _ds.Display(sLaudCount, "sLaudCount");
        }
    }
}
