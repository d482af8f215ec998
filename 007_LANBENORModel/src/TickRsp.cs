/*
 * Response for TickReq: the requested ticks as a list of TickDesc under tag 0. ReadFrom and
 * Display work on that one field alone.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    /// 
    /// 逐笔响应
    /// </summary>
    public sealed class TickRsp : ProtocolStruct
    {
        public TickRsp()
        {
        }

        /// <summary>
        /// Stays null until it is assigned or decoded, so callers should not assume there is an
        /// empty list.
        /// </summary>
        private List<TickDesc> _vTickDesc;
        /// <summary>
        /// 具体Tick信息
        /// </summary>
        public List<TickDesc> vTickDesc
        {
            get { return _vTickDesc; }
            set { _vTickDesc = value; }
        }
        #region protocol function
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream encode_stream = new ProtocolEncodeStream(es);
            encode_stream.Write(this.vTickDesc, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The list type passed in sets the element type used for decoding.
            this.vTickDesc = _is.Read(this.vTickDesc, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(vTickDesc, "vTickDesc");
        }
        #endregion
    }
}
