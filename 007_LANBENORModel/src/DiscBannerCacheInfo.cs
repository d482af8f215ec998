/*
 * Carries one list of BannerInfo entries, held in a property named value, through the protocol
 * stream under tag 0 in WriteTo and ReadFrom. Display prints it under that name, and the list
 * starts null.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	/// <summary>
	/// 发现二级页轮播图缓存信息
	/// </summary>
	public sealed class DiscBannerCacheInfo :  ProtocolStruct 
	{

		public DiscBannerCacheInfo()
		{
		}

		public List<BannerInfo> value  { get;set;} = null;

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream __os = new ProtocolEncodeStream(es);
			__os.Write<BannerInfo>(value, 0);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			value = _is.Read<BannerInfo>(value, 0, false);
		}

		public override void Display( StringBuilder _os, int _level )
		{
			ProtocolDisplayer ds = new ProtocolDisplayer(_os, _level);
			ds.Display<BannerInfo>(value, "value");

		}

	}
}
