/*
 * Holds a four-field reply as a protocol structure: a name, content, an integer result and tip
 * text. WriteTo, ReadFrom and Display all walk the fields in the same order with tags 0 to 3, so a
 * field that is added or reordered must be changed in all three.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class MsgRsp : ProtocolStruct
    {
        public MsgRsp()
        {
        }

        /// <summary>
        /// The string fields start as empty rather than null, so a reply built locally has every
        /// string set before it is encoded.
        /// </summary>
        public string sName { get; set; } = string.Empty;

        public string sContent { get; set; } = string.Empty;

        public int iResult { get; set; }

        public string sTipsContent { get; set; } = string.Empty;

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.sName, 0);
            _os.Write(this.sContent, 1);
            _os.Write(this.iResult, 2);
            _os.Write(this.sTipsContent, 3);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.sName = _is.Read(this.sName, 0, false);
            this.sContent = _is.Read(this.sContent, 1, false);
            this.iResult = _is.Read(this.iResult, 2, false);
            this.sTipsContent = _is.Read(this.sTipsContent, 3, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.sName, "sName");
            _ds.Display(this.sContent, "sContent");
            _ds.Display(this.iResult, "iResult");
            _ds.Display(this.sTipsContent, "sTipsContent");
        }
    }
}
