/*
 * Response listing related securities as RelateSecInfo entries under tag 0. vRelateSecInfo is null
 * until it is assigned or decoded. All three methods touch only this one field, so any new field
 * needs its own tag in WriteTo, ReadFrom and Display alike.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
	/// <summary>
	/// 获取概念成分股返回
	/// </summary>
  public sealed class ConcStockListRsp:ProtocolStruct
  {
			/// <summary>
			/// 股票信息
			/// </summary>
			public List<RelateSecInfo> vRelateSecInfo { get; set; }

			public override void WriteTo(ProtocolEncodeStream es)
			{
				ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
				_os.Write<RelateSecInfo>((ICollection<RelateSecInfo>) this.vRelateSecInfo, 0);
			}

			public override void ReadFrom(ProtocolDecodeStream _is)
			{
				vRelateSecInfo = _is.Read<RelateSecInfo>(vRelateSecInfo, 0, false);
			}

			public override void Display(StringBuilder _os, int _level)
			{
				ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
				_ds.Display<RelateSecInfo>(this.vRelateSecInfo, "vRelateSecInfo");
			}
  }
}
