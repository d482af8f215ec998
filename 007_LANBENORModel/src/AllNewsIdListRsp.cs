/*
 * Wraps a single list of NewsId values as tag 0 of a protocol struct, so WriteTo, ReadFrom and
 * Display each handle just that one field.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model {
    public sealed class AllNewsIdListRsp : ProtocolStruct
    {
        public AllNewsIdListRsp()
        {
        }
        /// <summary>
        /// Null until assigned or read, since the default of a List type is null.
        /// </summary>
        private List<NewsId> __vNewsId = default(List<NewsId>);
        /// <summary>
        /// Property for vNewsId.
        /// </summary>
        public List<NewsId> vNewsId
        {
            get { return __vNewsId; }
            set { __vNewsId = value; }
        }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(vNewsId, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Reads tag 0, the same tag WriteTo uses for this list, and replaces the property with
            // the result.
            vNewsId = _is.Read(vNewsId, 0, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(vNewsId, "vNewsId");
        }
    }
}
