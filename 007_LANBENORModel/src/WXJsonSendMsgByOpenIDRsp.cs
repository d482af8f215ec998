/*
 * Holds an int errcode, a string errmsg and an int msg_id, read and written under tags 0, 1 and 2
 * and appended in that order by Display. The layout matches WXJsonSendGroupMsgRsp except that
 * msg_id here is an int.
 */
namespace LANBENOR.Model
{
    using LANBENOR.Core.Protocol;
    using System.Runtime.CompilerServices;
    using System.Text;

    public sealed class WXJsonSendMsgByOpenIDRsp : ProtocolStruct
    {
        private int _errcode = 0;
        private string _errmsg = string.Empty;
        /// <summary>
        /// msg_id is an int here, so Read and Write pick their int overloads. The field cannot hold
        /// values above 2147483647.
        /// </summary>
        private int _msg_id = 0;

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _param1 = new ProtocolDisplayer(_os, _level);
            _param1.Display(this._errcode, l.ej(1628168385));
            _param1.Display(this._errmsg, l.ej(1628168371));
            _param1.Display(this._msg_id, l.ej(1628168786));
        }

        /// <summary>
        /// Reads errcode, errmsg and msg_id from tags 0, 1 and 2, passing in each field's current
        /// value and storing the result. These tags must match WriteTo.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this._errcode = _is.Read(this._errcode, 0, false);
            this._errmsg = _is.Read(this._errmsg, 1, false);
            this._msg_id = _is.Read(this._msg_id, 2, false);
        }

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

        public int msg_id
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
