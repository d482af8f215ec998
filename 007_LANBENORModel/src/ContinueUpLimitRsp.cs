/*
 * Holds a result code, a message, a date and a nested ContinueUpLimitData under tags 0 to 3;
 * Display prints the nested data through the same displayer.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    /// 连续进板的rsp
    /// </summary>
    public sealed class ContinueUpLimitRsp : ProtocolStruct
    {
        /// <summary>
        /// Result code and message come first at tags 0 and 1; this record does not check them, so
        /// callers decide whether the nested data is usable.
        /// </summary>
        private int _iRetCode;
        private string _sRetMsg = string.Empty;
        private int _iDate;
        /// <summary>
        /// Null on a fresh object; only the setter or ReadFrom assigns it.
        /// </summary>
        private ContinueUpLimitData _stContinueUpLimitData;

        public int iRetCode
        {
            get { return _iRetCode; }
            set { _iRetCode = value; }
        }

        public string sRetMsg
        {
            get { return _sRetMsg; }
            set { _sRetMsg = value; }
        }

        public int iDate
        {
            get { return _iDate; }
            set { _iDate = value; }
        }

        public ContinueUpLimitData stContinueUpLimitData
        {
            get { return _stContinueUpLimitData; }
            set { _stContinueUpLimitData = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream os = new ProtocolEncodeStream(es);
            os.Write(_iRetCode, 0);
            os.Write(_sRetMsg, 1);
            os.Write(_iDate, 2);
            os.Write(_stContinueUpLimitData, 3);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            _iRetCode = _is.Read(_iRetCode, 0, false);
            _sRetMsg = _is.Read(_sRetMsg, 1, false);
            _iDate = _is.Read(_iDate, 2, false);
            // The nested record is built through the generic Read overload with tag 3, as
            // ContinueUpLimitData does for its own struct field.
            _stContinueUpLimitData = _is.Read<ContinueUpLimitData>(3, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(_iRetCode, "iRetCode");
            _ds.Display(_sRetMsg, "sRetMsg");
            _ds.Display(_iDate, "iDate");
            _ds.Display(_stContinueUpLimitData, "stContinueUpLimitData");
        }
    }
}
