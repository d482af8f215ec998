/*
 * Returns the list of ProMarketAnaOtherItem rows as a single field under tag 0. ReadFrom reads it
 * back under the same tag, and Display shows it as vProMarketData.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
	/// <summary>
	/// 首页择机研判回复实体
	/// </summary>
	public sealed class ProMarketAnaOtherRsp : ProtocolStruct
	{
		public ProMarketAnaOtherRsp()
		{
		}
		/// <summary>
		/// vProMarketData
		/// </summary>
		private List<ProMarketAnaOtherItem> _vProMarketData;
		/// <summary>
		/// The list is null until it is assigned or read. Each element carries its own tags 0 to 6
		/// inside the list field.
		/// </summary>
		public List<ProMarketAnaOtherItem> vProMarketData
		{
			get { return _vProMarketData;}
			set { _vProMarketData = value;}
		}
		
		public override void WriteTo(ProtocolEncodeStream es)
		{
			var _os = new ProtocolEncodeStream(es);
			_os.Write(vProMarketData, 0);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			vProMarketData = _is.Read(vProMarketData, 0, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			var _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(vProMarketData, "vProMarketData");
		}
	}
}
