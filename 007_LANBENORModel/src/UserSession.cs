/*
 * Stores a session as a protocol struct with tags 0 to 3: a session key, an open id, a union id
 * and a long session time.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class UserSession : ProtocolStruct
    {
        /// <summary>
        /// Backing fields are declared ahead of the constructor here. Strings start as string.Empty
        /// and the time as 0, and those are the values WriteTo sends for an unfilled session.
        /// </summary>
        string _sSessionKey = string.Empty;
        string _sOpenId = string.Empty;
        string _sUnionId = string.Empty;
        long _lSessionTime = 0;
        public UserSession()
        {
        }
        public string sSessionKey
        {
            get {return _sSessionKey;}
            set { _sSessionKey = value; }
        }
        public string sOpenId
        {
            get {return _sOpenId;}
            set { _sOpenId = value; }
        }
        public string sUnionId
        {
            get {return _sUnionId;}
            set { _sUnionId = value; }
        }
        public long lSessionTime
        {
            get {return _lSessionTime;}
            set { _lSessionTime = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os_ = new ProtocolEncodeStream(es);
            _os_.Write(this._sSessionKey, 0);
            _os_.Write(this._sOpenId, 1);
            _os_.Write(this._sUnionId, 2);
            _os_.Write(this._lSessionTime, 3);
        }
        /// <summary>
        /// Reads tags 0 to 3 in the order WriteTo wrote them. Each property's present value is
        /// passed to Read, and the result is assigned back.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            sSessionKey = _is.Read(sSessionKey, 0, false);
            sOpenId = _is.Read(sOpenId, 1, false);
            sUnionId = _is.Read(sUnionId, 2, false);
            lSessionTime = _is.Read(lSessionTime, 3, false);
        }
        /// <summary>
        /// Writes all four fields by name through one ProtocolDisplayer built from _os and _level.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds_ = new ProtocolDisplayer(_os, _level);
            _ds_.Display(_sSessionKey, "sSessionKey");
            _ds_.Display(_sOpenId, "sOpenId");
            _ds_.Display(_sUnionId, "sUnionId");
            _ds_.Display(_lSessionTime, "lSessionTime");
        }
    }
}
