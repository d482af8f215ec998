/*
 * Response struct whose only field is a list of NewsDesc items, written and read under tag 0 and
 * shown by name.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model {
    public sealed class AllTgAttitudeRsp : ProtocolStruct
    {
        public AllTgAttitudeRsp()
        {
        }
        /// <summary>
        /// Null until set; WriteTo passes whatever is here straight to the stream.
        /// </summary>
        private List<NewsDesc> __vNewsDesc = default(List<NewsDesc>);
        /// <summary>
        /// Property for vNewsDesc.
        /// </summary>
        public List<NewsDesc> vNewsDesc
        {
            get { return __vNewsDesc; }
            set { __vNewsDesc = value; }
        }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            // A new encode stream is built around es on each call.
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(vNewsDesc, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            vNewsDesc = _is.Read(vNewsDesc, 0, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(vNewsDesc, "vNewsDesc");
        }
    }
}
