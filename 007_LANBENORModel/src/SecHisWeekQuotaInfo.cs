/*
 * Pairs an int week with a float average rise percentage, serialized as tags 0 and 1 in the same
 * order by WriteTo, ReadFrom and Display.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class SecHisWeekQuotaInfo : ProtocolStruct
    {
        int _iWeek;
        float _fAvgUpPct;

        public SecHisWeekQuotaInfo()
        {
        }
        public int iWeek { get => _iWeek; set => _iWeek = value; }
        public float fAvgUpPct { get => _fAvgUpPct; set => _fAvgUpPct = value; }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            var writer = new ProtocolEncodeStream(es);
            // Tags 0 and 1 are the keys ReadFrom looks for, so renumbering only one side breaks
            // round trips.
            writer.Write(iWeek, 0);
            writer.Write(fAvgUpPct, 1);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            iWeek = _is.Read(iWeek, 0, false);
            fAvgUpPct = _is.Read(fAvgUpPct, 1, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            // Output appears in field order, one entry per field name.
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(iWeek, "iWeek");
            _ds.Display(fAvgUpPct, "fAvgUpPct");
        }
    };
}
