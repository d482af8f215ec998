/*
 * Carries a list of WxTalkFree items under tag 0 and an int iTotalCount under tag 1, encoding,
 * decoding and displaying them in that order.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class WxTalkFreeListRsp : ProtocolStruct
    {
        public WxTalkFreeListRsp()
        {
        }

        /// <summary>
        /// The list has no initializer, so it is null on a new instance until it is assigned or
        /// read.
        /// </summary>
        private List<WxTalkFree> _vtWxTalkFree;

        /// <summary>
        /// iTotalCount is a separate field, not derived from the list, so it can differ from
        /// vtWxTalkFree.Count. Nothing here keeps the two in step, and for example 3 items with an
        /// iTotalCount of 50 round-trip as is.
        /// </summary>
        private int _iTotalCount;

        public List<WxTalkFree> vtWxTalkFree
        {
            get
            {
                return this._vtWxTalkFree;
            }
            set
            {
                this._vtWxTalkFree = value;
            }
        }
        public int iTotalCount
        {
            get
            {
                return this._iTotalCount;
            }
            set
            {
                this._iTotalCount = value;
            }
        }


        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(vtWxTalkFree, 0);
            _os.Write(iTotalCount, 1);
        }


        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            vtWxTalkFree = _is.Read(vtWxTalkFree, 0, false);
            iTotalCount = _is.Read(iTotalCount, 1, false);
        }


        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

            _ds.Display(vtWxTalkFree, "vtWxTalkFree");
            _ds.Display(iTotalCount, "iTotalCount");
        }
    }
}
