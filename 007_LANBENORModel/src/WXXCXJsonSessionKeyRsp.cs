/*
 * Holds the long expires_in and the strings openid and session_key, moves them under tags 0
 * through 2, and shows them through Display.
 */
namespace LANBENOR.Model
{
    using LANBENOR.Core.Protocol;
    using System.Runtime.CompilerServices;
    using System.Text;

    public sealed class WXXCXJsonSessionKeyRsp : ProtocolStruct
    {
        /// <summary>
        /// expires_in is declared first, but the tags put openid at 0, expires_in at 1 and
        /// session_key at 2. ReadFrom, WriteTo and Display all follow tag order, so the declaration
        /// order has no effect on the stream.
        /// </summary>
        private long _expires_in = 0L;
        private string _openid = string.Empty;
        private string _session_key = string.Empty;

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _param1 = new ProtocolDisplayer(_os, _level);
            _param1.Display(this._openid, l.ej(1628116778));
            _param1.Display(this._expires_in, l.ej(1628168609));
            _param1.Display(this._session_key, l.ej(1628175712));
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this._openid = _is.Read(this._openid, 0, false);
            // expires_in is read with the long overload at tag 1 and written under the same tag.
            this._expires_in = _is.Read(this._expires_in, 1, false);
            this._session_key = _is.Read(this._session_key, 2, false);
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _param1 = new ProtocolEncodeStream(es);
            _param1.Write(this._openid, 0);
            _param1.Write(this._expires_in, 1);
            _param1.Write(this._session_key, 2);
        }

        public long expires_in
        {
            get
            {
                return this._expires_in;
            }
            set
            {
                this._expires_in = value;
            }
        }

        public string openid
        {
            get
            {
                return this._openid;
            }
            set
            {
                this._openid = value;
            }
        }

        public string session_key
        {
            get
            {
                return this._session_key;
            }
            set
            {
                this._session_key = value;
            }
        }
    }
}
