/*
 * Describes one subscribed card for a user as a protocol struct: a card id, a status, a user card
 * id, a list of attribute strings and a list of integer push times. WriteTo, ReadFrom and Display
 * handle the five fields in the same order, tagged 0 to 4.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class UserSubscribeCardNode : ProtocolStruct
    {
        public UserSubscribeCardNode()
        {
        }
        int _iCardID = 0;
        public int iCardID
        {
            get {return _iCardID;}
            set { _iCardID = value; }
        }
        /// <summary>
        /// All three ints start at 0 and the two lists start as null. An unfilled node therefore
        /// writes zeros under tags 0 to 2 and null under tags 3 and 4.
        /// </summary>
        int _iStatus = 0;
        public int iStatus
        {
            get {return _iStatus;}
            set { _iStatus = value; }
        }
        int _iUserCardID = 0;
        public int iUserCardID
        {
            get {return _iUserCardID;}
            set { _iUserCardID = value; }
        }
        List<string> _vecAttrib = null;
        public List<string> vecAttrib
        {
            get {return _vecAttrib;}
            set { _vecAttrib = value; }
        }
        List<int> _vecPushTimes = null;
        public List<int> vecPushTimes
        {
            get {return _vecPushTimes;}
            set { _vecPushTimes = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os_ = new ProtocolEncodeStream(es);
            _os_.Write(this._iCardID, 0);
            _os_.Write(this._iStatus, 1);
            _os_.Write(this._iUserCardID, 2);
            _os_.Write(this._vecAttrib, 3);
            _os_.Write(this._vecPushTimes, 4);
        }
        /// <summary>
        /// Lists are read with the same Read call as the ints, passing the current value and the
        /// tag. The returned value replaces the property.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            iCardID = _is.Read(iCardID, 0, false);
            iStatus = _is.Read(iStatus, 1, false);
            iUserCardID = _is.Read(iUserCardID, 2, false);
            vecAttrib = _is.Read(vecAttrib, 3, false);
            vecPushTimes = _is.Read(vecPushTimes, 4, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds_ = new ProtocolDisplayer(_os, _level);
            _ds_.Display(_iCardID, "iCardID");
            _ds_.Display(_iStatus, "iStatus");
            _ds_.Display(_iUserCardID, "iUserCardID");
            _ds_.Display(_vecAttrib, "vecAttrib");
            _ds_.Display(_vecPushTimes, "vecPushTimes");
        }
    }
}
