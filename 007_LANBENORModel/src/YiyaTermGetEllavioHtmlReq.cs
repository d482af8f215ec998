/*
 * Carries a single keyword string, written and read under tag 0 and printed as sKeyWord.
 */
using LANBENOR.Core.Protocol;
using System;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class YiyaTermGetEllavioHtmlReq : ProtocolStruct
    {
        /// <summary>
        /// Starts as String.Empty, so it is empty text rather than null until a caller or ReadFrom
        /// sets it; the setter accepts any value.
        /// </summary>
        private string _sKeyWord = String.Empty;

        public YiyaTermGetEllavioHtmlReq()
        {
        }

        public string sKeyWord
        {
            get
            {
                return this._sKeyWord;
            }
            set
            {
                this._sKeyWord = value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this._sKeyWord, 0);
        }

        /// <summary>
        /// Reads tag 0 with the current keyword passed in and keeps the returned string.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this._sKeyWord = _is.Read(this._sKeyWord, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this._sKeyWord, "sKeyWord");
        }
    }
}
