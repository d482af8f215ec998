/*
 * Describes one points entry: a task type, a long timestamp, the points gained and two description
 * strings, encoded as a protocol struct. WriteTo and ReadFrom use tags 0 to 4 in the same field
 * order. Display prints the same five fields under their property names.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class UserPointDetailItem : ProtocolStruct
    {
        public UserPointDetailItem()
        {
        }
        int _iTaskType = 0;
        public int iTaskType
        {
            get {return _iTaskType;}
            set { _iTaskType = value; }
        }
        /// <summary>
        /// Held as a long and written with the long overload of Write, unlike the int fields around
        /// it. The reader assigns tag 1 back into this long property, so both sides must keep the
        /// same type.
        /// </summary>
        long _lTimeStamp = 0;
        public long lTimeStamp
        {
            get {return _lTimeStamp;}
            set { _lTimeStamp = value; }
        }
        int _iGetPoints = 0;
        public int iGetPoints
        {
            get {return _iGetPoints;}
            set { _iGetPoints = value; }
        }
        string _sTaskDesc = string.Empty;
        public string sTaskDesc
        {
            get {return _sTaskDesc;}
            set { _sTaskDesc = value; }
        }
        string _sTaskClassDesc = string.Empty;
        public string sTaskClassDesc
        {
            get {return _sTaskClassDesc;}
            set { _sTaskClassDesc = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os_ = new ProtocolEncodeStream(es);
            _os_.Write(this._iTaskType, 0);
            _os_.Write(this._lTimeStamp, 1);
            _os_.Write(this._iGetPoints, 2);
            _os_.Write(this._sTaskDesc, 3);
            _os_.Write(this._sTaskClassDesc, 4);
        }
        /// <summary>
        /// Fields are read in tag order 0 to 4. Each Read call receives the property's current
        /// value, the tag and false as its last argument, and its result is assigned back.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            iTaskType = _is.Read(iTaskType, 0, false);
            lTimeStamp = _is.Read(lTimeStamp, 1, false);
            iGetPoints = _is.Read(iGetPoints, 2, false);
            sTaskDesc = _is.Read(sTaskDesc, 3, false);
            sTaskClassDesc = _is.Read(sTaskClassDesc, 4, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds_ = new ProtocolDisplayer(_os, _level);
            _ds_.Display(_iTaskType, "iTaskType");
            _ds_.Display(_lTimeStamp, "lTimeStamp");
            _ds_.Display(_iGetPoints, "iGetPoints");
            _ds_.Display(_sTaskDesc, "sTaskDesc");
            _ds_.Display(_sTaskClassDesc, "sTaskClassDesc");
        }
    }
}
