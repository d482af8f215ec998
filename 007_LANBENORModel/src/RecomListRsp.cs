/*
 * Response message holding only a list of RecomItem entries, the same element type that
 * RecomListReq sends as keys. The list is encoded under tag 0 and decoded from tag 0.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;
namespace LANBENOR.Model
{
    public sealed class RecomListRsp : ProtocolStruct
    {
        public RecomListRsp(){
        }
        /// <summary>
        /// Null until it is assigned or filled by ReadFrom, which stores whatever list the decoder
        /// returns.
        /// </summary>
        System.Collections.Generic.List<RecomItem> _vRecomItem;
        public System.Collections.Generic.List<RecomItem> vRecomItem
        {
            get
            {
                return _vRecomItem;
            }
            set
            {
                _vRecomItem = value;
            }
        }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write<RecomItem>(this.vRecomItem, 0);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            vRecomItem = _is.Read<RecomItem>(vRecomItem, 0, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display<RecomItem>(vRecomItem, "vRecomItem");
        }
    }
}
