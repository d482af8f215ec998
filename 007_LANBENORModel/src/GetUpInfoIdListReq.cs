/*
 * Request message with a code string sDtSecCode at tag 0 and an integer eNewsType at tag 1,
 * serialized and restored through the protocol stream and printed by Display.
 */
using System.Text;
using LANBENOR.Core.Protocol;


namespace LANBENOR.Model
{
    public sealed class GetUpInfoIdListReq : ProtocolStruct
    {
        #region Public Properties
        /// <summary>
        /// Starts as an empty string, not null.
        /// </summary>
        private string _sDtSecCode = string.Empty;
        public string sDtSecCode
        {
            get
            {
                return _sDtSecCode;
            }
            set
            {
                _sDtSecCode = value;
            }
        }

        /// <summary>
        /// eNewsType is stored as a plain int, so the int Write and Read overloads handle it and
        /// any integer value is accepted.
        /// </summary>
        private int _eNewsType = 0; 
        public int eNewsType
        {
            get
            {
                return _eNewsType;
            }
            set
            {
                _eNewsType = value;
            }
        }
        #endregion

        #region Constructor and Destructor

        public GetUpInfoIdListReq()
        {
        }

        #endregion

        #region Serializer

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(sDtSecCode, 0);
            _os.Write(eNewsType, 1);
        }

        /// <summary>
        /// Both reads pass the current values, an empty string and 0 before any decode.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            sDtSecCode = _is.Read(sDtSecCode, 0, false);
            eNewsType = _is.Read(eNewsType, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

            _ds.Display(this.sDtSecCode, "sDtSecCode");
            _ds.Display(this.eNewsType, "eNewsType");

        }

        #endregion
    }
}
