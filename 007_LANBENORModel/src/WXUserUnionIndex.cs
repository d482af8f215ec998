/*
 * Holds a string-to-string Dictionary, mUserOpenID, at tag 0 and moves it through the
 * two-type-argument generic overloads of Read, Write and Display. It starts as null. The getter
 * returns the stored dictionary itself, so changes made through it reach WriteTo.
 */
namespace LANBENOR.Model
{
    using LANBENOR.Core.Protocol;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Text;

    public sealed class WXUserUnionIndex : ProtocolStruct
    {
        private Dictionary<string, string> _mUserOpenID = null;

        public override void Display(StringBuilder _os, int _level)
        {
            new ProtocolDisplayer(_os, _level).Display<string, string>(this._mUserOpenID, l.ej(1628175730));
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The current dictionary is passed in, and the returned one replaces it.
            this._mUserOpenID = _is.Read<string, string>(this._mUserOpenID, 0, false);
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            new ProtocolEncodeStream(es).Write<string, string>(this._mUserOpenID, 0);
        }

        public Dictionary<string, string> mUserOpenID
        {
            get
            {
                return this._mUserOpenID;
            }
            set
            {
                this._mUserOpenID = value;
            }
        }
    }
}
