/*
 * Describes one security with a code, a name, an integer day count and two float ratios,
 * serialized under tags 0 to 4. ReadFrom mirrors WriteTo tag for tag, and Display prints the
 * fields in the same order. BlockWindInfoRsp carries these records as its list.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class BlockWindInfo : ProtocolStruct
    {
        public BlockWindInfo()
        {
            // Both strings start empty rather than null; the count and ratios start at 0.
            this.sDtSecCode = string.Empty;
            this.sSecName = string.Empty;
        }
        public string sDtSecCode { get; set; }

        public string sSecName { get; set; }

        public int iActiveDays { get; set; }

        /// <summary>
        /// This ratio and f10daysChangeRatio are both floats at neighbouring tags 3 and 4. Swapping
        /// their tags on only one side would exchange the two values instead of causing a type
        /// mismatch.
        /// </summary>
        public float f10daysHighChangeRatio { get; set; }

        public float f10daysChangeRatio { get; set; }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.sDtSecCode, 0);
            _os.Write(this.sSecName, 1);
            _os.Write(this.iActiveDays, 2);
            _os.Write(this.f10daysHighChangeRatio, 3);
            _os.Write(this.f10daysChangeRatio, 4);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.sDtSecCode = _is.Read(this.sDtSecCode, 0, false);
            this.sSecName = _is.Read(this.sSecName, 1, false);
            this.iActiveDays = _is.Read(this.iActiveDays, 2, false);
            this.f10daysHighChangeRatio = _is.Read(this.f10daysHighChangeRatio, 3, false);
            this.f10daysChangeRatio = _is.Read(this.f10daysChangeRatio, 4, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ps = new ProtocolDisplayer(_os, _level);
            _ps.Display(this.sDtSecCode, "sDtSecCode");
            _ps.Display(this.sSecName, "sSecName");
            _ps.Display(this.iActiveDays, "iActiveDays");
            _ps.Display(this.f10daysHighChangeRatio, "f10daysHighChangeRatio");
            _ps.Display(this.f10daysChangeRatio, "f10daysChangeRatio");
        }
    }
}
