/*
 * Holds a ticket string, an expire_seconds count stored as a long and a url string. It reads,
 * writes and displays them under tags 0, 1 and 2. ReadFrom and WriteTo must use the same tag for
 * each field so that a written object reads back into the same fields.
 */
namespace LANBENOR.Model
{
    using LANBENOR.Core.Protocol;
    using System.Runtime.CompilerServices;
    using System.Text;

    public sealed class WXJsonQRCodeTicket : ProtocolStruct
    {
        private string _ticket = string.Empty;
        /// <summary>
        /// expire_seconds is a long, not an int, so Read and Write pick their long overloads for
        /// it. Changing its type here changes which overload both calls resolve to.
        /// </summary>
        private long _expire_seconds = 0L;
        private string _url = string.Empty;

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _param1 = new ProtocolDisplayer(_os, _level);
            _param1.Display(this._ticket, l.ej(1628168321));
            _param1.Display(this._expire_seconds, l.ej(1628168817));
            _param1.Display(this._url, l.ej(1628168796));
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this._ticket = _is.Read(this._ticket, 0, false);
            // Tag 1 is read with the long overload and written at the same tag in WriteTo.
            this._expire_seconds = _is.Read(this._expire_seconds, 1, false);
            this._url = _is.Read(this._url, 2, false);
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _param1 = new ProtocolEncodeStream(es);
            _param1.Write(this._ticket, 0);
            _param1.Write(this._expire_seconds, 1);
            _param1.Write(this._url, 2);
        }

        /// <summary>
        /// The properties are declared in a different order from the fields, which has no effect.
        /// The stream layout comes only from the tags in ReadFrom and WriteTo.
        /// </summary>
        public long expire_seconds
        {
            get
            {
                return this._expire_seconds;
            }
            set
            {
                this._expire_seconds = value;
            }
        }

        public string ticket
        {
            get
            {
                return this._ticket;
            }
            set
            {
                this._ticket = value;
            }
        }

        public string url
        {
            get
            {
                return this._url;
            }
            set
            {
                this._url = value;
            }
        }
    }
}
