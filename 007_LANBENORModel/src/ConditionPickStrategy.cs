/*
 * One stock-picking strategy, used as the value type in ConditionPickCacheInfo's dictionary. It
 * holds a name, an sUniKey string, a list of condition strings, a list of TagInfo, an int iSubTime
 * and an sUrl string, tagged 0 to 5 in that order. The three strings start empty, but the two
 * lists start null, so a new instance has null collections until they are filled.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
    /// <summary>
    /// 条件选股
    /// </summary>
    public sealed class ConditionPickStrategy : ProtocolStruct
    {
        public string sStrategyName { get; set; } = string.Empty;
        public string sUniKey { get; set; } = string.Empty;
        public List<string> vCondition { get; set; }
        public List<TagInfo> vtTagInfo { get; set; }
        public int iSubTime { get; set; }
        public string sUrl { get; set; } = string.Empty; 
			/// <summary>
			/// Tags 2 and 3 use the collection form of Write, selected by the ICollection casts,
			/// and the other tags use scalar writes. ReadFrom and Display must follow this same tag
			/// order.
			/// </summary>
			public override void WriteTo(ProtocolEncodeStream es)
			{
				ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
				_os.Write(this.sStrategyName, 0);
				_os.Write(this.sUniKey, 1);
				_os.Write<string>((ICollection<string>) this.vCondition, 2);
				_os.Write<TagInfo>((ICollection<TagInfo>) this.vtTagInfo, 3);
				_os.Write(this.iSubTime, 4);
				_os.Write(this.sUrl, 5);
			}

			public override void ReadFrom(ProtocolDecodeStream _is)
			{
				// Each read passes the property's current value in with its tag, and the
				// assignment replaces the property with what the stream gives for that tag.
				sStrategyName = _is.Read(sStrategyName, 0, false);
				sUniKey = _is.Read(sUniKey, 1, false);
				vCondition = _is.Read<string>(vCondition, 2, false);
				vtTagInfo = _is.Read<TagInfo>(vtTagInfo, 3, false);
				iSubTime = _is.Read(iSubTime, 4, false);
				sUrl = _is.Read(sUrl, 5, false);
			}

			public override void Display(StringBuilder _os, int _level)
			{
				ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
				_ds.Display(this.sStrategyName, "sStrategyName");
				_ds.Display(this.sUniKey, "sUniKey");
				_ds.Display<string>(this.vCondition, "vCondition");
				_ds.Display<TagInfo>(this.vtTagInfo, "vtTagInfo");
				_ds.Display(this.iSubTime, "iSubTime");
				_ds.Display(this.sUrl, "sUrl");
			}
    }
}
