/*
 * Holds two strings, openid and lang, read and written under tags 0 and 1 and appended in that
 * order by Display.
 */
namespace LANBENOR.Model
{
    using LANBENOR.Core.Protocol;
    using System.Runtime.CompilerServices;
    using System.Text;

    public sealed class WXJsonUserList : ProtocolStruct
    {
        /// <summary>
        /// Both fields start as string.Empty, so an instance that was never filled reports empty
        /// text, not null.
        /// </summary>
        private string _openid = string.Empty;
        private string _lang = string.Empty;

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _param1 = new ProtocolDisplayer(_os, _level);
            _param1.Display(this._openid, l.ej(1628116778));
            _param1.Display(this._lang, l.ej(1628168915));
        }

        /// <summary>
        /// Each Read gets the field's current value and its tag: tag 0 is openid and tag 1 is lang,
        /// matching WriteTo.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this._openid = _is.Read(this._openid, 0, false);
            this._lang = _is.Read(this._lang, 1, false);
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _param1 = new ProtocolEncodeStream(es);
            _param1.Write(this._openid, 0);
            _param1.Write(this._lang, 1);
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

        public string lang
        {
            get
            {
                return this._lang;
            }
            set
            {
                this._lang = value;
            }
        }
    }
}
