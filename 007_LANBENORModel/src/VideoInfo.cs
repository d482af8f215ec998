/*
 * Carries three int ids and twelve strings about one item and moves them through the protocol
 * streams. WriteTo writes the fifteen properties under tags 0 to 14, ReadFrom reads them back with
 * the same tags in the same order, and Display prints them under their names. The tag number is
 * the only link between a written value and the property ReadFrom fills, so reordering or adding
 * properties means changing both methods with the same numbers.
 */
using System.Text;

namespace LANBENOR.Model
{
    public sealed class VideoInfo : LANBENOR.Core.Protocol.ProtocolStruct
    {
        public VideoInfo() {
        }
        public int iID
        {
            get { return _iID; }
            set { _iID = value; }
        }
        /// <summary>
        /// iID, iTID and iSourceID are the only numeric properties. They start at 0 and are not
        /// checked for range on set or read.
        /// </summary>
        public int iTID
        {
            get { return _iTID; }
            set { _iTID = value; }
        }
        public int iSourceID
        {
            get { return _iSourceID; }
            set { _iSourceID = value; }
        }
        public string sExpertName
        {
            get { return _sExpertName; }
            set { _sExpertName = value; }
        }
        public string sExpertTitle
        {
            get { return _sExpertTitle; }
            set { _sExpertTitle = value; }
        }
        public string sExpertHeadImage
        {
            get { return _sExpertHeadImage; }
            set { _sExpertHeadImage = value; }
        }
        public string sUrl
        {
            get { return _sUrl; }
            set { _sUrl = value; }
        }
        public string sAbstracts
        {
            get { return _sAbstracts; }
            set { _sAbstracts = value; }
        }
        public string sColumnTitle
        {
            get { return _sColumnTitle; }
            set { _sColumnTitle = value; }
        }
        public string sVideoAttribute
        {
            get { return _sVideoAttribute; }
            set { _sVideoAttribute = value; }
        }
        /// <summary>
        /// sWatch and sReadCount are held as strings, even though iWatchNum in VideoDetail is an
        /// int. No parsing happens here, so their content passes through as given.
        /// </summary>
        public string sWatch
        {
            get { return _sWatch; }
            set { _sWatch = value; }
        }
        public string sNumberPeriod
        {
            get { return _sNumberPeriod; }
            set { _sNumberPeriod = value; }
        }
        public string sImage
        {
            get { return _sImage; }
            set { _sImage = value; }
        }
        /// <summary>
        /// Kept as a string and not parsed, so its format is whatever was written.
        /// </summary>
        public string sInformationTime
        {
            get { return _sInformationTime; }
            set { _sInformationTime = value; }
        }
        public string sReadCount
        {
            get { return _sReadCount; }
            set { _sReadCount = value; }
        }
        /// <summary>
        /// Writes through a new encode stream built over es, with the ints at tags 0 to 2 and the
        /// strings at 3 to 14. A new property takes an unused tag, such as 15, here and in
        /// ReadFrom.
        /// </summary>
        public override void WriteTo(LANBENOR.Core.Protocol.ProtocolEncodeStream es) {
            LANBENOR.Core.Protocol.ProtocolEncodeStream _os = new LANBENOR.Core.Protocol.ProtocolEncodeStream(es);
            _os.Write(iID, 0);
            _os.Write(iTID, 1);
            _os.Write(iSourceID, 2);
            _os.Write(sExpertName, 3);
            _os.Write(sExpertTitle, 4);
            _os.Write(sExpertHeadImage, 5);
            _os.Write(sUrl, 6);
            _os.Write(sAbstracts, 7);
            _os.Write(sColumnTitle, 8);
            _os.Write(sVideoAttribute, 9);
            _os.Write(sWatch, 10);
            _os.Write(sNumberPeriod, 11);
            _os.Write(sImage, 12);
            _os.Write(sInformationTime, 13);
            _os.Write(sReadCount, 14);
        }
        /// <summary>
        /// Each Read is given the property's current value and its tag, and the result is assigned
        /// back. For example, sImage is written at 12 and read at 12; moving only one side to 13
        /// would fill sImage with the value written for sInformationTime.
        /// </summary>
        public override void ReadFrom(LANBENOR.Core.Protocol.ProtocolDecodeStream _is) {
            iID = _is.Read(iID, 0, false);
            iTID = _is.Read(iTID, 1, false);
            iSourceID = _is.Read(iSourceID, 2, false);
            sExpertName = _is.Read(sExpertName, 3, false);
            sExpertTitle = _is.Read(sExpertTitle, 4, false);
            sExpertHeadImage = _is.Read(sExpertHeadImage, 5, false);
            sUrl = _is.Read(sUrl, 6, false);
            sAbstracts = _is.Read(sAbstracts, 7, false);
            sColumnTitle = _is.Read(sColumnTitle, 8, false);
            sVideoAttribute = _is.Read(sVideoAttribute, 9, false);
            sWatch = _is.Read(sWatch, 10, false);
            sNumberPeriod = _is.Read(sNumberPeriod, 11, false);
            sImage = _is.Read(sImage, 12, false);
            sInformationTime = _is.Read(sInformationTime, 13, false);
            sReadCount = _is.Read(sReadCount, 14, false);
        }
        /// <summary>
        /// Prints the properties in tag order with literal name strings, so renaming a property
        /// leaves the printed name unchanged unless the string is edited too.
        /// </summary>
        public override void Display(StringBuilder _os, int _level) {
            LANBENOR.Core.Protocol.ProtocolDisplayer _ds = new LANBENOR.Core.Protocol.ProtocolDisplayer(_os, _level);
            _ds.Display(iID, "iID");
            _ds.Display(iTID, "iTID");
            _ds.Display(iSourceID, "iSourceID");
            _ds.Display(sExpertName, "sExpertName");
            _ds.Display(sExpertTitle, "sExpertTitle");
            _ds.Display(sExpertHeadImage, "sExpertHeadImage");
            _ds.Display(sUrl, "sUrl");
            _ds.Display(sAbstracts, "sAbstracts");
            _ds.Display(sColumnTitle, "sColumnTitle");
            _ds.Display(sVideoAttribute, "sVideoAttribute");
            _ds.Display(sWatch, "sWatch");
            _ds.Display(sNumberPeriod, "sNumberPeriod");
            _ds.Display(sImage, "sImage");
            _ds.Display(sInformationTime, "sInformationTime");
            _ds.Display(sReadCount, "sReadCount");
        }
        /// <summary>
        /// All ints start at 0 and all strings at string.Empty, so a new instance has no null
        /// property.
        /// </summary>
        int _iID;
        int _iTID;
        int _iSourceID;
        string _sExpertName = string.Empty;
        string _sExpertTitle = string.Empty;
        string _sExpertHeadImage = string.Empty;
        string _sUrl = string.Empty;
        string _sAbstracts = string.Empty;
        string _sColumnTitle = string.Empty;
        string _sVideoAttribute = string.Empty;
        string _sWatch = string.Empty;
        string _sNumberPeriod = string.Empty;
        string _sImage = string.Empty;
        string _sInformationTime = string.Empty;
        string _sReadCount = string.Empty;
    }
}
