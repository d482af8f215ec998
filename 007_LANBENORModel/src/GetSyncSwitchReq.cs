/*
 * Request message with a single source string at tag 0, serialized and deserialized through the
 * protocol stream and printed by Display.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class GetSyncSwitchReq : ProtocolStruct
    {
        #region Public Properties
        /// <summary>
        /// Unlike the other string fields in these messages, which start empty, this one starts as
        /// "dt", so a request built without setting sComeFrom still writes "dt" under tag 0.
        /// </summary>
        private string _sComeFrom = "dt";
        public string sComeFrom
        {
            get
            {
                return _sComeFrom;
            }
            set
            {
                _sComeFrom = value;
            }
        }
        #endregion

        public GetSyncSwitchReq()
        {
        }

        #region Serializer

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(sComeFrom, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            sComeFrom = _is.Read(sComeFrom, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

            _ds.Display(this.sComeFrom, "sComeFrom");
        }

        #endregion
    }
}
