/*
 * Carries the reply to the full configuration sync: an int result and an error-text string. These
 * are encoded under tags 0 and 1, decoded by the same tags and printed by name.
 */
using LANBENOR.Core.Protocol;
using System;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class YiyaSyncAllSubscribeConfigRsp : ProtocolStruct
    {
        private int _iResult;

        /// <summary>
        /// Starts as String.Empty, so the property returns empty text rather than null until it is
        /// set or read.
        /// </summary>
        private string _sErrInfo = String.Empty;

        public YiyaSyncAllSubscribeConfigRsp()
        {
        }

        public int iResult
        {
            get
            {
                return this._iResult;
            }
            set
            {
                this._iResult = value;
            }
        }

        public string sErrInfo
        {
            get
            {
                return this._sErrInfo;
            }
            set
            {
                this._sErrInfo = value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this._iResult, 0);
            _os.Write(this._sErrInfo, 1);
        }

        /// <summary>
        /// The result is read before the error text, following the tag order 0 then 1 used by
        /// WriteTo.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this._iResult = _is.Read(this._iResult, 0, false);
            this._sErrInfo = _is.Read(this._sErrInfo, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this._iResult, "iResult");
            _ds.Display(this._sErrInfo, "sErrInfo");
        }
    }
}
