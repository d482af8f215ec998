/*
 * A response message holding an int return code, a return message, an int calculation date and a
 * list of MainCapitalAction records. It is encoded under tags 0 to 3 in that order, decoded from
 * the same tags, and displayed under each property's name. Each MainCapitalAction in the list
 * encodes and decodes itself through its own WriteTo and ReadFrom.
 */
namespace LANBENOR.Model
{
    using System;
    using System.Collections.Generic;
    using System.Text;
    using LANBENOR.Core.Protocol;

    public sealed class MainCapitalActionRsp : ProtocolStruct
    {
        /// <summary>
        /// The code does nothing with this value beyond encoding, decoding and displaying it.
        /// </summary>
        private int _iRetCode;
        /// <summary>
        /// The message starts as String.Empty, so an unset instance writes empty text.
        /// </summary>
        private String _sRetMsg = String.Empty;
        private int _iCalcDate;
        /// <summary>
        /// The list is null until it is assigned or decoded.
        /// </summary>
        private List<MainCapitalAction> _vMainCapitalAction;

        public MainCapitalActionRsp()
        {
        }

        public int iRetCode
        {
            get { return _iRetCode; }
            set { _iRetCode = value; }
        }

        public String sRetMsg
        {
            get { return _sRetMsg; }
            set { _sRetMsg = value; }
        }
        public int iCalcDate
        {
            get { return _iCalcDate; }
            set { _iCalcDate = value; }
        }

        public List<MainCapitalAction> vMainCapitalAction
        {
            get { return _vMainCapitalAction; }
            set { _vMainCapitalAction = value; }
        }

        #region Serialization
        /// <summary>
        /// The tags here must stay paired with ReadFrom, because tag 3 is the list on both sides.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(iRetCode, 0);
            _os.Write(sRetMsg, 1);
            _os.Write(iCalcDate, 2);
            _os.Write(vMainCapitalAction, 3);
        }

        /// <summary>
        /// Each field is replaced by the stream's value for its tag, and every call passes false as
        /// the third argument.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            iRetCode = _is.Read(iRetCode, 0, false);
            sRetMsg = _is.Read(sRetMsg, 1, false);
            iCalcDate = _is.Read(iCalcDate, 2, false);
            vMainCapitalAction = _is.Read(vMainCapitalAction, 3, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(iRetCode, "iRetCode");
            _ds.Display(sRetMsg, "sRetMsg");
            _ds.Display(iCalcDate, "iCalcDate");
            _ds.Display(vMainCapitalAction, "vMainCapitalAction");
        }
        #endregion Serialization
    }
}
