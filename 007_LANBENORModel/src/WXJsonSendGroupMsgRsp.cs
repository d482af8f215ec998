/*
 * Holds an int errcode, a string errmsg and a long msg_id, read and written under tags 0, 1 and 2
 * and appended in that order by Display. A new instance has errcode 0, an empty errmsg and msg_id
 * 0.
 */
namespace LANBENOR.Model
{
    using LANBENOR.Core.Protocol;
    using System.Runtime.CompilerServices;
    using System.Text;

    public sealed class WXJsonSendGroupMsgRsp : ProtocolStruct
    {
        private int _errcode = 0;
        private string _errmsg = string.Empty;
        /// <summary>
        /// msg_id is a long here, but WXJsonSendMsgByOpenIDRsp keeps it as an int. Moving a value
        /// from this field to that one needs a narrowing cast, which loses values above 2147483647.
        /// </summary>
        private long _msg_id = 0L;

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _param1 = new ProtocolDisplayer(_os, _level);
            _param1.Display(this._errcode, l.ej(1628168385));
            _param1.Display(this._errmsg, l.ej(1628168371));
            _param1.Display(this._msg_id, l.ej(1628168786));
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this._errcode = _is.Read(this._errcode, 0, false);
            this._errmsg = _is.Read(this._errmsg, 1, false);
            this._msg_id = _is.Read(this._msg_id, 2, false);
        }

        /// <summary>
        /// Each write uses the same tag as the matching read in ReadFrom, so every field comes back
        /// into the same field.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _param1 = new ProtocolEncodeStream(es);
            _param1.Write(this._errcode, 0);
            _param1.Write(this._errmsg, 1);
            _param1.Write(this._msg_id, 2);
        }

        public int errcode
        {
            get
            {
                return this._errcode;
            }
            set
            {
                this._errcode = value;
            }
        }

        public string errmsg
        {
            get
            {
                return this._errmsg;
            }
            set
            {
                this._errmsg = value;
            }
        }

        public long msg_id
        {
            get
            {
                return this._msg_id;
            }
            set
            {
                this._msg_id = value;
            }
        }
    }
}
