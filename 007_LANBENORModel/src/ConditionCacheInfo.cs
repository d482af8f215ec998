/*
 * Wraps a dictionary from string keys to ConditionSearch entries and encodes the whole map as one
 * field under tag 0. WriteTo and Display cast it to IDictionary to reach the map form of those
 * calls. value is null until it is assigned or decoded.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
    /// <summary>
    /// 条件查询
    /// </summary>
    public sealed class ConditionCacheInfo : ProtocolStruct
    {
        public Dictionary<string, ConditionSearch> value { get; set; }
			public override void WriteTo(ProtocolEncodeStream es)
			{
				new ProtocolEncodeStream(es).Write((IDictionary<string, ConditionSearch>) this.value, 0);
			}

			public override void ReadFrom(ProtocolDecodeStream _is)
			{
				value = _is.Read(value, 0, false);
			}

			public override void Display(StringBuilder _os, int _level)
			{
				new ProtocolDisplayer(_os, _level).Display((IDictionary<string, ConditionSearch>) this.value, "value");
			}

    }
}
