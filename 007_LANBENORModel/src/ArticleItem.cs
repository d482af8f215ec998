/*
 * Wraps one NewsDesc as tag 0 so a single article description can travel as its own struct.
 */
using System.Text;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model {
    public sealed class ArticleItem : ProtocolStruct
    {
        public ArticleItem()
        {
        }
        /// <summary>
        /// Null by default; ReadFrom replaces it with whatever the generic Read&lt;NewsDesc&gt;
        /// returns for tag 0.
        /// </summary>
        private NewsDesc __stNewsDesc = default(NewsDesc);
        /// <summary>
        /// Property for stNewsDesc.
        /// </summary>
        public NewsDesc stNewsDesc
        {
            get { return __stNewsDesc; }
            set { __stNewsDesc = value; }
        }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            // The nested NewsDesc is written under tag 0 as one value.
            _os.Write(stNewsDesc, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            stNewsDesc = _is.Read<NewsDesc>(0, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(stNewsDesc, "stNewsDesc");
        }
    }
}
