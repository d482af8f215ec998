/*
 * Wraps a single list of openid strings under tag 0 and uses the generic list overloads to read,
 * write and display it. The list starts as null.
 */
namespace LANBENOR.Model
{
    using LANBENOR.Core.Protocol;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Text;

    public sealed class WXJsonUserListData : ProtocolStruct
    {
        private List<string> _openid = null;

        public override void Display(StringBuilder _os, int _level)
        {
            new ProtocolDisplayer(_os, _level).Display<string>(this._openid, l.ej(1628116778));
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The current list is passed in, and whatever list the call returns replaces it.
            this._openid = _is.Read<string>(this._openid, 0, false);
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            new ProtocolEncodeStream(es).Write<string>(this._openid, 0);
        }

        /// <summary>
        /// The getter hands out the stored list itself, so edits made through it change what
        /// WriteTo sends.
        /// </summary>
        public List<string> openid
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
    }
}
