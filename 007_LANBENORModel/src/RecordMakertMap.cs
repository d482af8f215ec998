/*
 * Wraps a dictionary from string keys to RecordMakertDesc records, encoded and decoded as a single
 * map under tag 0 and printed under its property name.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;
namespace LANBENOR.Model
{
    /// <summary>
    /// 股票行情
    /// </summary>
    public sealed class RecordMakertMap : ProtocolStruct
    {
        public RecordMakertMap(){
        }
        /// <summary>
        /// Null on a new instance. As a Dictionary it holds at most one record per key: assigning
        /// through the indexer replaces an earlier record, while Add with an existing key throws.
        /// </summary>
        System.Collections.Generic.Dictionary<string, RecordMakertDesc> _mRecordMakertDesc;
        public System.Collections.Generic.Dictionary<string, RecordMakertDesc> mRecordMakertDesc
        {
            get
            {
                return _mRecordMakertDesc;
            }
            set
            {
                _mRecordMakertDesc = value;
            }
        }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write<string, RecordMakertDesc>(mRecordMakertDesc, 0);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            mRecordMakertDesc = _is.Read<string, RecordMakertDesc>(mRecordMakertDesc, 0, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display<string, RecordMakertDesc>(mRecordMakertDesc, "mRecordMakertDesc");
        }
    }
}
