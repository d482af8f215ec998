/*
 * Returns batch results as a dictionary from string keys to GenAccountIdRspItem, carried as the
 * only field under tag 0, with matching WriteTo, ReadFrom and Display.
 */
using System.Text;
using System.Collections.Generic;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
    public sealed class GenAccountIdBatchRsp : ProtocolStruct
    {
        /// <summary>
        /// Starts null; a response built but never filled writes a null map.
        /// </summary>
        private Dictionary<string, GenAccountIdRspItem> _mItem = null;

        public GenAccountIdBatchRsp()
        {
        }
        ///<summary>
        /// map<number_appid, GenAccountIdRspItem>
        ///</summary>
        public Dictionary<string, GenAccountIdRspItem> mItem
        {
            get
            {
                return this._mItem;
            }
            set
            {
                this._mItem = value;
            }
        }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            // Writes the whole map as tag 0 through the generic dictionary overload; ReadFrom must
            // read the same tag with the same key and value types.
            new ProtocolEncodeStream(es).Write<string, GenAccountIdRspItem>(this.mItem, 0);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.mItem = _is.Read<string, GenAccountIdRspItem>(this.mItem, 0, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            new ProtocolDisplayer(_os, _level).Display<string, GenAccountIdRspItem>(this.mItem, "mItem");
        }
    }
}
