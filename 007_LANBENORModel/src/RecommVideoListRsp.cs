/*
 * Response message holding an int channel code and a list of VideoBlock entries, written under
 * tags 0 and 1 and read from the same tags in the same order.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;
namespace LANBENOR.Model
{
    public sealed class RecommVideoListRsp : ProtocolStruct
    {
        public RecommVideoListRsp(){
        }
        /// <summary>
        /// Shares its name and type with the field in RecommVideoListReq but uses tag 0 here. Each
        /// class keeps its own numbering, so only WriteTo and ReadFrom within this class must
        /// agree.
        /// </summary>
        int _eChannel;
        public int eChannel
        {
            get
            {
                return _eChannel;
            }
            set
            {
                _eChannel = value;
            }
        }
        /// <summary>
        /// Null until set or read.
        /// </summary>
        System.Collections.Generic.List<VideoBlock> _vVideoBlock;
        public System.Collections.Generic.List<VideoBlock> vVideoBlock
        {
            get
            {
                return _vVideoBlock;
            }
            set
            {
                _vVideoBlock = value;
            }
        }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.eChannel, 0);
            _os.Write<VideoBlock>(this.vVideoBlock, 1);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            eChannel = _is.Read(eChannel, 0, false);
            vVideoBlock = _is.Read<VideoBlock>(vVideoBlock, 1, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(eChannel, "eChannel");
            _ds.Display<VideoBlock>(vVideoBlock, "vVideoBlock");
        }
    }
}
