/*
 * Pairs an int year with a float rise percentage and serializes them as tags 0 and 1; WriteTo,
 * ReadFrom and Display visit the two fields in the same order.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class SecHisMonthQuotaInfo : ProtocolStruct
    {
        int _iYear;
        float _fRisePct;

        public SecHisMonthQuotaInfo()
        {
        }
        public int iYear { get => _iYear; set => _iYear = value; }
        public float fRisePct { get => _fRisePct; set => _fRisePct = value; }


        public override void WriteTo(ProtocolEncodeStream es)
        {
            var writer = new ProtocolEncodeStream(es);
            writer.Write(iYear, 0);
            writer.Write(fRisePct, 1);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Each read passes the current value and stores the result back. The tag numbers here
            // must match those in WriteTo, or a value lands in the wrong field or is not found.
            iYear = _is.Read(iYear, 0, false);
            fRisePct = _is.Read(fRisePct, 1, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(iYear, "iYear");
            _ds.Display(fRisePct, "fRisePct");
        }
    };
}
