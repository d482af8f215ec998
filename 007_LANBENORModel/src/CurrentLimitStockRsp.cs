/*
 * Holds a result code, a message and a list of CurrentLimitStock records under tags 0, 1 and 2,
 * written, read and printed in that order.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    /// 区分双模
    /// </summary>
    public sealed class CurrentLimitStockRsp : ProtocolStruct
    {
        private int _iRetCode;
        /// <summary>
        /// The message starts empty while the list starts null, so a fresh response has no list at
        /// all rather than an empty one.
        /// </summary>
        private string _sRetMsg = string.Empty;

        private System.Collections.Generic.List<CurrentLimitStock> _vCurrentLimitStock;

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

        public System.Collections.Generic.List<CurrentLimitStock> vCurrentLimitStock
        {
            get { return _vCurrentLimitStock; }
            set { _vCurrentLimitStock = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream os = new ProtocolEncodeStream(es);
            os.Write(_iRetCode, 0);
            os.Write(_sRetMsg, 1);
            // Each CurrentLimitStock in the list carries its own tags 0 to 9 inside this one
            // field.
            os.Write(_vCurrentLimitStock, 2);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The record does not inspect iRetCode; callers check it before trusting the list.
            _iRetCode = _is.Read(_iRetCode, 0, false);
            _sRetMsg = _is.Read(_sRetMsg, 1, false);
            _vCurrentLimitStock = _is.Read(_vCurrentLimitStock, 2, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(_iRetCode, "iRetCode");
            _ds.Display(_sRetMsg, "sRetMsg");
            _ds.Display(_vCurrentLimitStock, "vCurrentLimitStock");
        }
    }
}
