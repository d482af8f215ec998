/*
 * Serializes a dated result holding three MktMarginData entries, stored under the SZ, SH and Total
 * names, after the date at tag 0. Each entry is encoded as a nested struct under its own tag, 1, 2
 * or 3, so the three share one layout and differ only by tag.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class MktMarginResult : ProtocolStruct 
    {
        /// <summary>
        /// This date is separate from the sOpDate inside each nested entry, and nothing in this
        /// class keeps them equal.
        /// </summary>
        private string sOpDatepri = string.Empty;
        private MktMarginData stSZMktMarginDatapri;
        private MktMarginData stSHMktMarginDatapri;
        private MktMarginData stTotalMktMarginDatapri;
        
        public override void WriteTo(ProtocolEncodeStream es) 
        {
            ProtocolEncodeStream ps = new ProtocolEncodeStream(es);
            ps.Write(this.sOpDate, 0);
            ps.Write(this.stSZMktMarginData, 1);
            ps.Write(this.stSHMktMarginData, 2);
            ps.Write(this.stTotalMktMarginData, 3);
        }

        public override void ReadFrom(ProtocolDecodeStream _is) 
        {
            this.sOpDate = _is.Read(this.sOpDate, 0, false);
            // The three nested entries are read by tag alone, and their tags must stay the same in
            // WriteTo, ReadFrom and Display.
            this.stSZMktMarginData = _is.Read<MktMarginData>(1, false);
            this.stSHMktMarginData = _is.Read<MktMarginData>(2, false);
            this.stTotalMktMarginData = _is.Read<MktMarginData>(3, false);
        }

        public override void Display(StringBuilder _os, int _level) 
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.sOpDate, "sOpDate");
            _ds.Display<MktMarginData>(this.stSZMktMarginData, "stSZMktMarginData");
            _ds.Display<MktMarginData>(this.stSHMktMarginData, "stSHMktMarginData");
            _ds.Display<MktMarginData>(this.stTotalMktMarginData, "stTotalMktMarginData");
        }

        public string sOpDate { get => sOpDatepri; set => sOpDatepri = value; }
        public MktMarginData stSZMktMarginData { get => stSZMktMarginDatapri; set => stSZMktMarginDatapri = value; }
        public MktMarginData stSHMktMarginData { get => stSHMktMarginDatapri; set => stSHMktMarginDatapri = value; }
        public MktMarginData stTotalMktMarginData { get => stTotalMktMarginDatapri; set => stTotalMktMarginDatapri = value; }
    }
}
