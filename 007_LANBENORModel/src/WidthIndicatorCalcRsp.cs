/*
 * Holds a sDtSecCode and iKlineType pair with a list of WidthIndicatorVlaue entries. The code and
 * type sit under tags 0 and 1, as in WidthIndicatorCalcReq, and the list goes under tag 2. Display
 * prints all three in that order.
 */
using System.Collections.Generic;
using System.Text;

using LANBENOR.Core;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class WidthIndicatorCalcRsp : ProtocolStruct
    {
        private string _sDtSecCode = string.Empty;
        /// <summary>
        /// Uses the same default of 4 as the request; the list field has no initializer and starts
        /// null.
        /// </summary>
        private int _iKlineType = 4;
        private List<WidthIndicatorVlaue> _vWidthIndicatorVlaue;

        public string sDtSecCode
        {
            get { return _sDtSecCode; }
            set { _sDtSecCode = value; }
        }

        public int iKlineType
        {
            get { return _iKlineType; }
            set { _iKlineType = value; }
        }

        public List<WidthIndicatorVlaue> vWidthIndicatorVlaue
        {
            get { return _vWidthIndicatorVlaue; }
            set { _vWidthIndicatorVlaue = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);

            _os.Write(sDtSecCode, 0);
            _os.Write(iKlineType, 1);
            _os.Write<WidthIndicatorVlaue>(vWidthIndicatorVlaue, 2);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            sDtSecCode = _is.Read(sDtSecCode, 0, false);
            iKlineType = _is.Read(iKlineType, 1, false);
            // The list read passes the current list and tag 2, then assigns the returned list
            // back.
            vWidthIndicatorVlaue = _is.Read<WidthIndicatorVlaue>(vWidthIndicatorVlaue, 2, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

            _ds.Display(sDtSecCode, l.ej(1628065587));
            _ds.Display(iKlineType, l.ej(1628176371));
            _ds.Display<WidthIndicatorVlaue>(vWidthIndicatorVlaue, l.ej(1628176340));
        }
    }
}
