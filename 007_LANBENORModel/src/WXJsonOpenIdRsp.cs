/*
 * Holds three strings, client_id, openid and unionid, and moves them between this object and the
 * protocol streams. ReadFrom fills each field from a numbered tag. WriteTo writes the fields under
 * the same tags 0, 1 and 2. Display appends them to a StringBuilder at the given level. A field's
 * tag in ReadFrom must equal its tag in WriteTo, or a written object will not read back into the
 * same field.
 */
namespace LANBENOR.Model
{
    using LANBENOR.Core.Protocol;
    using System.Runtime.CompilerServices;
    using System.Text;

    public sealed class WXJsonOpenIdRsp : ProtocolStruct
    {
        /// <summary>
        /// All three fields start as string.Empty, so a new instance that was never read or set
        /// reports empty text rather than null.
        /// </summary>
        private string _client_id = string.Empty;
        private string _openid = string.Empty;
        private string _unionid = string.Empty;

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _param1 = new ProtocolDisplayer(_os, _level);
            _param1.Display(this._client_id, l.ej(1628116794));
            _param1.Display(this._openid, l.ej(1628116778));
            _param1.Display(this._unionid, l.ej(1628047407));
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Each Read is given the field's current value and its tag, and the result is stored
            // back. Tags 0, 1 and 2 here pair with the Write calls below.
            this._client_id = _is.Read(this._client_id, 0, false);
            this._openid = _is.Read(this._openid, 1, false);
            this._unionid = _is.Read(this._unionid, 2, false);
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _param1 = new ProtocolEncodeStream(es);
            _param1.Write(this._client_id, 0);
            _param1.Write(this._openid, 1);
            _param1.Write(this._unionid, 2);
        }

        public string client_id
        {
            get
            {
                return this._client_id;
            }
            set
            {
                this._client_id = value;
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

        public string unionid
        {
            get
            {
                return this._unionid;
            }
            set
            {
                this._unionid = value;
            }
        }
    }
}
