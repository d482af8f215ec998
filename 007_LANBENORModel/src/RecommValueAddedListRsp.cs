/*
 * Response message wrapping a list of RecommValueAdded items, encoded and decoded under tag 0 and
 * shown by Display under the name vRecommValueAdded.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;
namespace LANBENOR.Model
{
    public sealed class RecommValueAddedListRsp : ProtocolStruct
    {
        public RecommValueAddedListRsp(){
        }
        /// <summary>
        /// Null on a new instance; ReadFrom replaces it with the list the decoder returns and
        /// passes the old value in as the first argument.
        /// </summary>
        System.Collections.Generic.List<RecommValueAdded> _vRecommValueAdded;
        public System.Collections.Generic.List<RecommValueAdded> vRecommValueAdded
        {
            get
            {
                return _vRecommValueAdded;
            }
            set
            {
                _vRecommValueAdded = value;
            }
        }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write<RecommValueAdded>(this.vRecommValueAdded, 0);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            vRecommValueAdded = _is.Read<RecommValueAdded>(vRecommValueAdded, 0, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display<RecommValueAdded>(vRecommValueAdded, "vRecommValueAdded");
        }
    }
}
