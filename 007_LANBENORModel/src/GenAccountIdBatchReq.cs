/*
 * Groups a channel type with a list of GenAccountIdReqItem entries for one batch and moves them
 * through the protocol stream as tags 0 and 1. The list is written and read with the generic list
 * overloads, which take the item type, and Display prints both fields by name.
 */
using System.Text;
using System.Collections.Generic;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
    public sealed class GenAccountIdBatchReq : ProtocolStruct
    {
        private int _eChannelType = 0;
        /// <summary>
        /// Starts null, so a batch is sent with a null list unless a caller assigns one.
        /// </summary>
        private List<GenAccountIdReqItem> _vItem = null;

        public GenAccountIdBatchReq()
        {
        }
        public int eChannelType
        {
            get
            {
                return this._eChannelType;
            }
            set
            {
                this._eChannelType = value;
            }
        }
        public List<GenAccountIdReqItem> vItem
        {
            get
            {
                return this._vItem;
            }
            set
            {
                this._vItem = value;
            }
        }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream encodeStream = new ProtocolEncodeStream(es);
            encodeStream.Write(this.eChannelType, 0);
            // The explicit type argument selects the list overload for GenAccountIdReqItem
            // elements; ReadFrom uses the matching Read overload with the same tag 1.
            encodeStream.Write<GenAccountIdReqItem>(this.vItem, 1);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.eChannelType = _is.Read(this.eChannelType, 0, false);
            // The current list is passed in and the decoded list replaces it.
            this.vItem = _is.Read<GenAccountIdReqItem>(this.vItem, 1, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(this.eChannelType, "eChannelType");
            displayer.Display<GenAccountIdReqItem>(this.vItem, "vItem");
        }
    }
}
