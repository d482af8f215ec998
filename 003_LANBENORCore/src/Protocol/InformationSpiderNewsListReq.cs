/*
 * Carries a paged list query: a start number, a row count and a kind. WriteTo and ReadFrom use
 * tags 0, 1 and 2 with the same wrap-then-write and read-back pattern as the news item. Display
 * prints all three values by name.
 */
using System.Text;

namespace LANBENOR.Core.Protocol 
{
    public sealed class InformationSpiderNewsListReq : ProtocolStruct
    {
        private int beginId;
        /// <summary>
        /// All three fields start at zero until set or read.
        /// </summary>
        private int count;
        private int kind;

        public InformationSpiderNewsListReq() { }


        /// <summary>
        /// 查询起始编号
        /// </summary>
        public int iBeginID
        {
            get { return beginId; }
            set { beginId = value; }
        }
        /// <summary>
        /// 查询条数
        /// </summary>
        public int iCount
        {
            get { return count; }
            set { count = value; }
        }
        public int iKind
        {
            get { return kind; }
            set { kind = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            // Tags 0 to 2 here match ReadFrom below. All three values are integers, so swapping
            // two tags on one side alone would exchange the begin number, count and kind without
            // any type mismatch.
            _os.Write(iBeginID, 0);
            _os.Write(iCount, 1);
            _os.Write(iKind, 2);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.iBeginID = _is.Read(this.iBeginID, 0, false);
            this.iCount = _is.Read(this.iCount, 1, false);
            this.iKind = _is.Read(this.iKind, 2, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

            _ds.Display(this.iBeginID, "iBeginID");
            _ds.Display(this.iCount, "iCount");
            _ds.Display(this.iKind, "iKind");
        }
    }
}
