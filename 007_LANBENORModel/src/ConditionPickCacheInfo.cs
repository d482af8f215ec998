/*
 * Same single-map layout as ConditionCacheInfo, except that the dictionary values are
 * ConditionPickStrategy entries. The whole dictionary goes under tag 0. ReadFrom replaces value
 * with the map the stream returns for that tag, and value is null before then.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
    /// <summary>
    /// 条件查询
    /// </summary>
  public sealed class ConditionPickCacheInfo :ProtocolStruct
  {
      public Dictionary<string, ConditionPickStrategy> value { get; set; }
			public override void WriteTo(ProtocolEncodeStream es)
			{
				new ProtocolEncodeStream(es).Write((IDictionary<string, ConditionPickStrategy>) this.value, 0);
			}

			public override void ReadFrom(ProtocolDecodeStream _is)
			{
			    this.value = _is.Read(value, 0, false);
			}

			public override void Display(StringBuilder _os, int _level)
			{
				new ProtocolDisplayer(_os, _level).Display((IDictionary<string, ConditionPickStrategy>) this.value, "value");
			}
  }
}
