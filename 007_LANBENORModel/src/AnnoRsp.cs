/*
 * Carries a list of STAnno entries as tag 0 of a protocol struct; WriteTo, ReadFrom and Display
 * each touch only that one list.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model {
    public sealed class AnnoRsp : ProtocolStruct
    {
        public AnnoRsp()
        {
        }
        /// <summary>
        /// Null by default; it holds a list only after assignment or a ReadFrom call.
        /// </summary>
        private List<STAnno> __vtAnno = default(List<STAnno>);
        /// <summary>
        /// Property for vtAnno.
        /// </summary>
        public List<STAnno> vtAnno
        {
            get { return __vtAnno; }
            set { __vtAnno = value; }
        }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(vtAnno, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Reads tag 0 back into the list, the same tag WriteTo used.
            vtAnno = _is.Read(vtAnno, 0, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(vtAnno, "vtAnno");
        }
    }
}
