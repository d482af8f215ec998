/*
 * Holds a full record for one item: strings, ints, a float, two lists and a nested
 * VideoChannelDesc, all moved through the protocol streams under tags 0 to 27. WriteTo writes the
 * twenty-eight properties in tag order, ReadFrom reads them back in the same order with matching
 * tags, and Display prints each under its name. The nested stChannel is written like any other
 * value. It is read through the generic Read<VideoChannelDesc> overload, which is given only the
 * tag and flag rather than the current value.
 */
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class VideoDetail : LANBENOR.Core.Protocol.ProtocolStruct
    {
        public VideoDetail() {
        }
        public string sVideoKey
        {
            get { return _sVideoKey; }
            set { _sVideoKey = value; }
        }
        public int iOrder
        {
            get { return _iOrder; }
            set { _iOrder = value; }
        }
        /// <summary>
        /// eType, eChannel, ePlayType and eStatus are plain ints here. No range is checked on set
        /// or read, so this class passes any int value through WriteTo and ReadFrom as it is.
        /// </summary>
        public int eType
        {
            get { return _eType; }
            set { _eType = value; }
        }
        public int eChannel
        {
            get { return _eChannel; }
            set { _eChannel = value; }
        }
        public string sVideoId
        {
            get { return _sVideoId; }
            set { _sVideoId = value; }
        }
        /// <summary>
        /// iBeginTime and iEndTime are independent ints, and nothing here checks that one is below
        /// the other.
        /// </summary>
        public int iBeginTime
        {
            get { return _iBeginTime; }
            set { _iBeginTime = value; }
        }
        public int iEndTime
        {
            get { return _iEndTime; }
            set { _iEndTime = value; }
        }
        public int ePlayType
        {
            get { return _ePlayType; }
            set { _ePlayType = value; }
        }
        public string sPlayId
        {
            get { return _sPlayId; }
            set { _sPlayId = value; }
        }
        public string sPassWord
        {
            get { return _sPassWord; }
            set { _sPassWord = value; }
        }
        public string sUrl
        {
            get { return _sUrl; }
            set { _sUrl = value; }
        }
        public string sTitle
        {
            get { return _sTitle; }
            set { _sTitle = value; }
        }
        public string sDescription
        {
            get { return _sDescription; }
            set { _sDescription = value; }
        }
        public int eStatus
        {
            get { return _eStatus; }
            set { _eStatus = value; }
        }
        public string sImgUrl
        {
            get { return _sImgUrl; }
            set { _sImgUrl = value; }
        }
        public List<string> vTags
        {
            get { return _vTags; }
            set { _vTags = value; }
        }
        /// <summary>
        /// This is a list of Professor structs rather than strings. It is read with the same
        /// current-value Read call as vTags, not with the generic overload used for stChannel.
        /// </summary>
        public List<Professor> vtProfessor
        {
            get { return _vtProfessor; }
            set { _vtProfessor = value; }
        }
        public int iWatchNum
        {
            get { return _iWatchNum; }
            set { _iWatchNum = value; }
        }
        public string sGroupKey
        {
            get { return _sGroupKey; }
            set { _sGroupKey = value; }
        }
        /// <summary>
        /// sBuyDate and sExpiryDate are kept as strings and not parsed, so their format is whatever
        /// the sender put in. iBuyDays and iExpiryDays are separate ints and are not derived from
        /// them here.
        /// </summary>
        public string sBuyDate
        {
            get { return _sBuyDate; }
            set { _sBuyDate = value; }
        }
        public string sExpiryDate
        {
            get { return _sExpiryDate; }
            set { _sExpiryDate = value; }
        }
        /// <summary>
        /// The only float property, written at tag 21 and read back at the same tag.
        /// </summary>
        public float fPrice
        {
            get { return _fPrice; }
            set { _fPrice = value; }
        }
        public int iBuyDays
        {
            get { return _iBuyDays; }
            set { _iBuyDays = value; }
        }
        public string sSourceData
        {
            get { return _sSourceData; }
            set { _sSourceData = value; }
        }
        public int iFaverateStatus
        {
            get { return _iFaverateStatus; }
            set { _iFaverateStatus = value; }
        }
        public int iFaverateTime
        {
            get { return _iFaverateTime; }
            set { _iFaverateTime = value; }
        }
        public int iExpiryDays
        {
            get { return _iExpiryDays; }
            set { _iExpiryDays = value; }
        }
        /// <summary>
        /// The nested VideoChannelDesc uses tags 0 to 4 for its own fields in its own WriteTo and
        /// ReadFrom, while here the whole value sits under tag 27.
        /// </summary>
        public VideoChannelDesc stChannel
        {
            get { return _stChannel; }
            set { _stChannel = value; }
        }
        /// <summary>
        /// Writes the twenty-eight properties in tag order through a new encode stream built over
        /// es. A new property needs an unused tag, such as 28, here and the same tag in ReadFrom.
        /// </summary>
        public override void WriteTo(LANBENOR.Core.Protocol.ProtocolEncodeStream es) {
            LANBENOR.Core.Protocol.ProtocolEncodeStream _os = new LANBENOR.Core.Protocol.ProtocolEncodeStream(es);
            _os.Write(sVideoKey, 0);
            _os.Write(iOrder, 1);
            _os.Write(eType, 2);
            _os.Write(eChannel, 3);
            _os.Write(sVideoId, 4);
            _os.Write(iBeginTime, 5);
            _os.Write(iEndTime, 6);
            _os.Write(ePlayType, 7);
            _os.Write(sPlayId, 8);
            _os.Write(sPassWord, 9);
            _os.Write(sUrl, 10);
            _os.Write(sTitle, 11);
            _os.Write(sDescription, 12);
            _os.Write(eStatus, 13);
            _os.Write(sImgUrl, 14);
            _os.Write(vTags, 15);
            _os.Write(vtProfessor, 16);
            _os.Write(iWatchNum, 17);
            _os.Write(sGroupKey, 18);
            _os.Write(sBuyDate, 19);
            _os.Write(sExpiryDate, 20);
            _os.Write(fPrice, 21);
            _os.Write(iBuyDays, 22);
            _os.Write(sSourceData, 23);
            _os.Write(iFaverateStatus, 24);
            _os.Write(iFaverateTime, 25);
            _os.Write(iExpiryDays, 26);
            _os.Write(stChannel, 27);
        }
        /// <summary>
        /// Reads in the same order and with the same tags as WriteTo. For example, iWatchNum is
        /// written at 17 and read at 17; if only this side changed it to 18, the read would look
        /// for iWatchNum under the tag written for sGroupKey, a string.
        /// </summary>
        public override void ReadFrom(LANBENOR.Core.Protocol.ProtocolDecodeStream _is) {
            sVideoKey = _is.Read(sVideoKey, 0, false);
            iOrder = _is.Read(iOrder, 1, false);
            eType = _is.Read(eType, 2, false);
            eChannel = _is.Read(eChannel, 3, false);
            sVideoId = _is.Read(sVideoId, 4, false);
            iBeginTime = _is.Read(iBeginTime, 5, false);
            iEndTime = _is.Read(iEndTime, 6, false);
            ePlayType = _is.Read(ePlayType, 7, false);
            sPlayId = _is.Read(sPlayId, 8, false);
            sPassWord = _is.Read(sPassWord, 9, false);
            sUrl = _is.Read(sUrl, 10, false);
            sTitle = _is.Read(sTitle, 11, false);
            sDescription = _is.Read(sDescription, 12, false);
            eStatus = _is.Read(eStatus, 13, false);
            sImgUrl = _is.Read(sImgUrl, 14, false);
            vTags = _is.Read(vTags, 15, false);
            vtProfessor = _is.Read(vtProfessor, 16, false);
            iWatchNum = _is.Read(iWatchNum, 17, false);
            sGroupKey = _is.Read(sGroupKey, 18, false);
            sBuyDate = _is.Read(sBuyDate, 19, false);
            sExpiryDate = _is.Read(sExpiryDate, 20, false);
            fPrice = _is.Read(fPrice, 21, false);
            iBuyDays = _is.Read(iBuyDays, 22, false);
            sSourceData = _is.Read(sSourceData, 23, false);
            iFaverateStatus = _is.Read(iFaverateStatus, 24, false);
            iFaverateTime = _is.Read(iFaverateTime, 25, false);
            iExpiryDays = _is.Read(iExpiryDays, 26, false);
            // Unlike the other reads, the nested struct uses the generic overload and is given
            // only tag 27 and the flag, not the current stChannel.
            stChannel = _is.Read<VideoChannelDesc>(27, false);
        }
        /// <summary>
        /// Prints every property by its literal name at the given level, and passes stChannel to
        /// the displayer as a whole.
        /// </summary>
        public override void Display(StringBuilder _os, int _level) {
            LANBENOR.Core.Protocol.ProtocolDisplayer _ds = new LANBENOR.Core.Protocol.ProtocolDisplayer(_os, _level);
            _ds.Display(sVideoKey, "sVideoKey");
            _ds.Display(iOrder, "iOrder");
            _ds.Display(eType, "eType");
            _ds.Display(eChannel, "eChannel");
            _ds.Display(sVideoId, "sVideoId");
            _ds.Display(iBeginTime, "iBeginTime");
            _ds.Display(iEndTime, "iEndTime");
            _ds.Display(ePlayType, "ePlayType");
            _ds.Display(sPlayId, "sPlayId");
            _ds.Display(sPassWord, "sPassWord");
            _ds.Display(sUrl, "sUrl");
            _ds.Display(sTitle, "sTitle");
            _ds.Display(sDescription, "sDescription");
            _ds.Display(eStatus, "eStatus");
            _ds.Display(sImgUrl, "sImgUrl");
            _ds.Display(vTags, "vTags");
            _ds.Display(vtProfessor, "vtProfessor");
            _ds.Display(iWatchNum, "iWatchNum");
            _ds.Display(sGroupKey, "sGroupKey");
            _ds.Display(sBuyDate, "sBuyDate");
            _ds.Display(sExpiryDate, "sExpiryDate");
            _ds.Display(fPrice, "fPrice");
            _ds.Display(iBuyDays, "iBuyDays");
            _ds.Display(sSourceData, "sSourceData");
            _ds.Display(iFaverateStatus, "iFaverateStatus");
            _ds.Display(iFaverateTime, "iFaverateTime");
            _ds.Display(iExpiryDays, "iExpiryDays");
            _ds.Display(stChannel, "stChannel");
        }
        string _sVideoKey = string.Empty;
        int _iOrder;
        int _eType;
        int _eChannel;
        string _sVideoId = string.Empty;
        int _iBeginTime;
        int _iEndTime;
        int _ePlayType;
        string _sPlayId = string.Empty;
        string _sPassWord = string.Empty;
        string _sUrl = string.Empty;
        string _sTitle = string.Empty;
        string _sDescription = string.Empty;
        int _eStatus;
        string _sImgUrl = string.Empty;
        /// <summary>
        /// _vTags, _vtProfessor and _stChannel have no initializer and are null on a new instance,
        /// while strings start as string.Empty and numbers as 0.
        /// </summary>
        List<string> _vTags;
        List<Professor> _vtProfessor;
        int _iWatchNum;
        string _sGroupKey = string.Empty;
        string _sBuyDate = string.Empty;
        string _sExpiryDate = string.Empty;
        float _fPrice;
        int _iBuyDays;
        string _sSourceData = string.Empty;
        int _iFaverateStatus;
        int _iFaverateTime;
        int _iExpiryDays;
        VideoChannelDesc _stChannel;
    }
}
