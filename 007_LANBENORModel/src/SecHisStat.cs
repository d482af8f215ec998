/*
 * Groups two int counters and two float ratios as a flat record with tags 0 to 3. Every method
 * handles the four fields in tag order, and the tag each field gets in WriteTo is the one ReadFrom
 * uses to find it again.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class SecHisStat : ProtocolStruct
    {
        int _iHisYears;

        int _iWeekDay;

        float _fUpRatio;

        float _fPeriodUpRatio;

        public SecHisStat()
        {
        }

        public int iHisYears { get => _iHisYears; set => _iHisYears = value; }

        public int iWeekDay { get => _iWeekDay; set => _iWeekDay = value; }

        public float fUpRatio { get => _fUpRatio; set => _fUpRatio = value; }

        public float fPeriodUpRatio { get => _fPeriodUpRatio; set => _fPeriodUpRatio = value; }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            // Wraps the caller's stream in a new ProtocolEncodeStream and writes through the
            // wrapper, as every WriteTo in these classes does.
            var writer = new ProtocolEncodeStream(es);
            writer.Write(iHisYears, 0);
            writer.Write(iWeekDay, 1);
            writer.Write(fUpRatio, 2);
            writer.Write(fPeriodUpRatio, 3);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            iHisYears = _is.Read(iHisYears, 0, false);
            iWeekDay = _is.Read(iWeekDay, 1, false);
            fUpRatio = _is.Read(fUpRatio, 2, false);
            fPeriodUpRatio = _is.Read(fPeriodUpRatio, 3, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            // Prints each field under its own name at the nesting level given.
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(iHisYears, "iHisYears");
            _ds.Display(iWeekDay, "iWeekDay");
            _ds.Display(fUpRatio, "fUpRatio");
            _ds.Display(fPeriodUpRatio, "fPeriodUpRatio");
        }
    };
}
