/*
 * Describes one entry with a long id, several ints, many strings and three string lists, and
 * round-trips them through the protocol streams. WriteTo emits the sixteen properties under tags 0
 * to 15, ReadFrom pulls each back from the same tag in the same order, and Display prints them by
 * name. No property depends on another. The tag number alone ties a written value to the property
 * ReadFrom fills, so a new property needs an unused tag, such as 16, in both methods.
 */
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class VideoData : LANBENOR.Core.Protocol.ProtocolStruct
    {
        public VideoData() {
        }
        /// <summary>
        /// This is the only long in the type. It is written and read at tag 0 through the long
        /// overloads, so changing its type changes which overload both methods call.
        /// </summary>
        public long lVideoId
        {
            get { return _lVideoId; }
            set { _lVideoId = value; }
        }
        public int iType
        {
            get { return _iType; }
            set { _iType = value; }
        }
        public string sVideoName
        {
            get { return _sVideoName; }
            set { _sVideoName = value; }
        }
        /// <summary>
        /// Like vcActor and vcSubType, this list has no initializer and is null on a new instance.
        /// ReadFrom replaces it with whatever Read returns for tag 3.
        /// </summary>
        public List<string> vcDirector
        {
            get { return _vcDirector; }
            set { _vcDirector = value; }
        }
        public List<string> vcActor
        {
            get { return _vcActor; }
            set { _vcActor = value; }
        }
        public string sBrief
        {
            get { return _sBrief; }
            set { _sBrief = value; }
        }
        public string sDetail
        {
            get { return _sDetail; }
            set { _sDetail = value; }
        }
        public string sPicUrl
        {
            get { return _sPicUrl; }
            set { _sPicUrl = value; }
        }
        public int iYear
        {
            get { return _iYear; }
            set { _iYear = value; }
        }
        public int iIsNotEnd
        {
            get { return _iIsNotEnd; }
            set { _iIsNotEnd = value; }
        }
        public string sSrc
        {
            get { return _sSrc; }
            set { _sSrc = value; }
        }
        public string sCurSet
        {
            get { return _sCurSet; }
            set { _sCurSet = value; }
        }
        public string sPlayUrl
        {
            get { return _sPlayUrl; }
            set { _sPlayUrl = value; }
        }
        public List<string> vcSubType
        {
            get { return _vcSubType; }
            set { _vcSubType = value; }
        }
        public string sDetailUrl
        {
            get { return _sDetailUrl; }
            set { _sDetailUrl = value; }
        }
        public string sQbPlayUrl
        {
            get { return _sQbPlayUrl; }
            set { _sQbPlayUrl = value; }
        }
        /// <summary>
        /// Writes through a new ProtocolEncodeStream built over es, with one call per property in
        /// tag order. The order of these calls matches the order of the reads in ReadFrom.
        /// </summary>
        public override void WriteTo(LANBENOR.Core.Protocol.ProtocolEncodeStream es) {
            LANBENOR.Core.Protocol.ProtocolEncodeStream _os = new LANBENOR.Core.Protocol.ProtocolEncodeStream(es);
            _os.Write(lVideoId, 0);
            _os.Write(iType, 1);
            _os.Write(sVideoName, 2);
            _os.Write(vcDirector, 3);
            _os.Write(vcActor, 4);
            _os.Write(sBrief, 5);
            _os.Write(sDetail, 6);
            _os.Write(sPicUrl, 7);
            _os.Write(iYear, 8);
            _os.Write(iIsNotEnd, 9);
            _os.Write(sSrc, 10);
            _os.Write(sCurSet, 11);
            _os.Write(sPlayUrl, 12);
            _os.Write(vcSubType, 13);
            _os.Write(sDetailUrl, 14);
            _os.Write(sQbPlayUrl, 15);
        }
        /// <summary>
        /// Each Read is given the property's current value and its tag, and the result is assigned
        /// back. Tags must match WriteTo: sPlayUrl is written at 12 and read at 12, and swapping it
        /// with sCurSet at 11 in only one method would put each string into the other's property.
        /// </summary>
        public override void ReadFrom(LANBENOR.Core.Protocol.ProtocolDecodeStream _is) {
            lVideoId = _is.Read(lVideoId, 0, false);
            iType = _is.Read(iType, 1, false);
            sVideoName = _is.Read(sVideoName, 2, false);
            vcDirector = _is.Read(vcDirector, 3, false);
            vcActor = _is.Read(vcActor, 4, false);
            sBrief = _is.Read(sBrief, 5, false);
            sDetail = _is.Read(sDetail, 6, false);
            sPicUrl = _is.Read(sPicUrl, 7, false);
            iYear = _is.Read(iYear, 8, false);
            iIsNotEnd = _is.Read(iIsNotEnd, 9, false);
            sSrc = _is.Read(sSrc, 10, false);
            sCurSet = _is.Read(sCurSet, 11, false);
            sPlayUrl = _is.Read(sPlayUrl, 12, false);
            vcSubType = _is.Read(vcSubType, 13, false);
            sDetailUrl = _is.Read(sDetailUrl, 14, false);
            sQbPlayUrl = _is.Read(sQbPlayUrl, 15, false);
        }
        /// <summary>
        /// Prints each property through a ProtocolDisplayer at the given level. The names are
        /// literal strings, so renaming a property does not change the printed name unless the
        /// string is edited too.
        /// </summary>
        public override void Display(StringBuilder _os, int _level) {
            LANBENOR.Core.Protocol.ProtocolDisplayer _ds = new LANBENOR.Core.Protocol.ProtocolDisplayer(_os, _level);
            _ds.Display(lVideoId, "lVideoId");
            _ds.Display(iType, "iType");
            _ds.Display(sVideoName, "sVideoName");
            _ds.Display(vcDirector, "vcDirector");
            _ds.Display(vcActor, "vcActor");
            _ds.Display(sBrief, "sBrief");
            _ds.Display(sDetail, "sDetail");
            _ds.Display(sPicUrl, "sPicUrl");
            _ds.Display(iYear, "iYear");
            _ds.Display(iIsNotEnd, "iIsNotEnd");
            _ds.Display(sSrc, "sSrc");
            _ds.Display(sCurSet, "sCurSet");
            _ds.Display(sPlayUrl, "sPlayUrl");
            _ds.Display(vcSubType, "vcSubType");
            _ds.Display(sDetailUrl, "sDetailUrl");
            _ds.Display(sQbPlayUrl, "sQbPlayUrl");
        }
        long _lVideoId;
        int _iType;
        string _sVideoName = string.Empty;
        /// <summary>
        /// The three lists start as null, while every string starts as string.Empty and every
        /// number as 0.
        /// </summary>
        List<string> _vcDirector;
        List<string> _vcActor;
        string _sBrief = string.Empty;
        string _sDetail = string.Empty;
        string _sPicUrl = string.Empty;
        int _iYear;
        int _iIsNotEnd;
        string _sSrc = string.Empty;
        string _sCurSet = string.Empty;
        string _sPlayUrl = string.Empty;
        List<string> _vcSubType;
        string _sDetailUrl = string.Empty;
        string _sQbPlayUrl = string.Empty;
    }
}
