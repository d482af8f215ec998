/*
 * Carries one record through the tagged protocol: a code string, a deletion flag, two int times, a
 * name and a long extended update time, under tags 0 to 5. The fields are declared in a different
 * order from the tags. The tags, not the declarations, set the order of writing, reading and
 * display.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class SubjectInfo : ProtocolStruct
    {
        /// <summary>
        /// Declared first but encoded under tag 1, after the code string.
        /// </summary>
        private bool m_isDel;
        /// <summary>
        /// A long, wider than the two int times, and encoded last under tag 5.
        /// </summary>
        private long m_lUptTimeExt;
        private string m_sDtSecCode = string.Empty;
        /// <summary>
        /// Both times start at -1 rather than 0. An object whose times were never set or decoded
        /// carries -1 in these two fields and sends -1 when written.
        /// </summary>
        private int m_iCreateTime = -1;
        private int m_iUpdateTime = -1;
        private string m_sName = string.Empty;

        public SubjectInfo()
        {
        }

        public string sDtSecCode { get { return this.m_sDtSecCode; } set { this.m_sDtSecCode = value; } }
        public bool isDel { get { return this.m_isDel; } set { this.m_isDel = value; } }
        public int iCreateTime { get { return this.m_iCreateTime; } set { this.m_iCreateTime = value; } }
        public int iUpdateTime { get { return this.m_iUpdateTime; } set { this.m_iUpdateTime = value; } }
        public string sName { get { return this.m_sName; } set { this.m_sName = value; } }
        public long lUptTimeExt { get { return this.m_lUptTimeExt; } set { this.m_lUptTimeExt = value; } }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream ss = new ProtocolEncodeStream(es);
            ss.Write(this.m_sDtSecCode, 0);
            ss.Write(this.m_isDel, 1);
            ss.Write(this.m_iCreateTime, 2);
            ss.Write(this.m_iUpdateTime, 3);
            ss.Write(this.m_sName, 4);
            ss.Write(this.m_lUptTimeExt, 5);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.m_sDtSecCode = _is.Read(this.m_sDtSecCode, 0, false);
            // The flag goes through the object overload of Read and is unboxed with a bool cast.
            // The returned value must therefore be a boxed bool; anything else, null included,
            // makes the cast throw.
            this.m_isDel = (bool)_is.Read((object)this.m_isDel, 1, false);
            this.m_iCreateTime = _is.Read(this.m_iCreateTime, 2, false);
            this.m_iUpdateTime = _is.Read(this.m_iUpdateTime, 3, false);
            this.m_sName = _is.Read(this.m_sName, 4, false);
            this.m_lUptTimeExt = _is.Read(this.m_lUptTimeExt, 5, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.m_sDtSecCode,"sDtSecCode");
            _ds.Display(this.m_isDel,"isDel");
            _ds.Display(this.m_iCreateTime,"iCreateTime");
            _ds.Display(this.m_iUpdateTime,"iUpdateTime");
            _ds.Display(this.m_sName,"sName");
            _ds.Display(this.m_lUptTimeExt,"lUptTimeExt");
        }
    }
}
