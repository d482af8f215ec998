/*
 * Bundles a status code with a name and a content string as a protocol structure. The fields are
 * encoded and decoded under tags 0, 1 and 2 in declaration order, and Display lists them in that
 * same order for logging.
 */
using System.Text;
using LANBENOR.Core.Protocol;


namespace LANBENOR.Model
{
    public sealed class MsgSessionContext : ProtocolStruct
    {
        public MsgSessionContext()
        {
        }

        public int iStatus { get; set; }

        public string sName { get; set; } = string.Empty;

        public string sContent { get; set; } = string.Empty;

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.iStatus, 0);
            _os.Write(this.sName, 1);
            _os.Write(this.sContent, 2);
        }

        /// <summary>
        /// Reads use the same tags as WriteTo: iStatus 0, sName 1, sContent 2.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.iStatus = _is.Read(this.iStatus, 0, false);
            this.sName = _is.Read(this.sName, 1, false);
            this.sContent = _is.Read(this.sContent, 2, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.iStatus, "iStatus");
            _ds.Display(this.sName, "sName");
            _ds.Display(this.sContent, "sContent");
        }
    }
}
