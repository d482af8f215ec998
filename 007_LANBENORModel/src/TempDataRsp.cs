/*
 * Returns a map from int keys to TempItem entries under tag 0, along with a flag under tag 1 that
 * is read and written as bHasMore.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class TempDataRsp : ProtocolStruct
    {
        public TempDataRsp()
        {
        }
        public Dictionary<int, TempItem> mTempItem
        {
            get
            {
                return this._mTempItem;
            }
            set
            {
                this._mTempItem = value;
            }
        }
        public bool bHasMore
        {
            get
            {
                return this._bHasMore;
            }
            set
            {
                this._bHasMore = value;
            }
        }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write<int, TempItem>(this.mTempItem, 0);
            _os.Write(this.bHasMore, 1);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.mTempItem = _is.Read<int, TempItem>(this.mTempItem, 0, false);
            // The bool goes through the object overload of Read and is cast back. This cast throws
            // InvalidCastException if the returned object is not a boxed bool.
            this.bHasMore = (bool)_is.Read((object)this.bHasMore, 1, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display<int, TempItem>(this.mTempItem, "mTempItem");
            _ds.Display(this.bHasMore, "bHasMore");
        }
        /// <summary>
        /// The map starts as null and the flag as false.
        /// </summary>
        private Dictionary<int, TempItem> _mTempItem;
        private bool _bHasMore;
    }
}
