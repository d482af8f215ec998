/*
 * Carries a string sDtSecCode, an iKlineType that defaults to 4, and three integers: iPValue,
 * iOffset and iWantNum. WriteTo and ReadFrom use tags 0 to 4 in declaration order, and Display
 * prints them the same way. WidthIndicatorCalcRsp repeats sDtSecCode and iKlineType under the same
 * tags, 0 and 1.
 */
using System.Text;

using LANBENOR.Core;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class WidthIndicatorCalcReq : ProtocolStruct
    {
        private string _sDtSecCode = string.Empty;
        /// <summary>
        /// Defaults to 4 rather than 0, so an instance whose caller never sets iKlineType still
        /// writes 4, and ReadFrom starts from 4 as the current value.
        /// </summary>
        private int _iKlineType = 4;
        private int _iPValue = 0;
        private int _iOffset = 0;
        private int _iWantNum = 0;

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

        public int iPValue
        {
            get { return _iPValue; }
            set { _iPValue = value; }
        }

        public int iOffset
        {
            get { return _iOffset; }
            set { _iOffset = value; }
        }

        public int iWantNum
        {
            get { return _iWantNum; }
            set { _iWantNum = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);

            // Tag order matches declaration order; ReadFrom and Display must keep the same numbers
            // and sequence for the five fields.
            _os.Write(sDtSecCode, 0);
            _os.Write(iKlineType, 1);
            _os.Write(iPValue, 2);
            _os.Write(iOffset, 3);
            _os.Write(iWantNum, 4);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            sDtSecCode = _is.Read(sDtSecCode, 0, false);
            iKlineType = _is.Read(iKlineType, 1, false);
            iPValue = _is.Read(iPValue, 2, false);
            iOffset = _is.Read(iOffset, 3, false);
            iWantNum = _is.Read(iWantNum, 4, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

            _ds.Display(sDtSecCode, l.ej(1628065587));
            _ds.Display(iKlineType, l.ej(1628176371));
            _ds.Display(iPValue, l.ej(1628176354));
            _ds.Display(iOffset, l.ej(1628072195));
            _ds.Display(iWantNum, l.ej(1628062191));
        }
    }
}
