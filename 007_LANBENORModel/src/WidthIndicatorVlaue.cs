/*
 * One point of a series: a long iDate and a float fWIVlaue, written and read under tags 0 and 1
 * and displayed in that order. WidthIndicatorCalcRsp holds a list of them.
 */
using System.Text;

using LANBENOR.Core;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class WidthIndicatorVlaue : ProtocolStruct
    {
        /// <summary>
        /// iDate is a long stored as given; no date conversion happens in this class.
        /// </summary>
        private long _iDate = 0;
        private float _fWIVlaue = 0f;

        public long iDate
        {
            get { return _iDate; }
            set { _iDate = value; }
        }

        public float fWIVlaue
        {
            get { return _fWIVlaue; }
            set { _fWIVlaue = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);

            _os.Write(iDate, 0);
            _os.Write(fWIVlaue, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            iDate = _is.Read(iDate, 0, false);
            fWIVlaue = _is.Read(fWIVlaue, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

            _ds.Display(iDate, l.ej(1628073872));
            _ds.Display(fWIVlaue, l.ej(1628176313));
        }
    }
}
