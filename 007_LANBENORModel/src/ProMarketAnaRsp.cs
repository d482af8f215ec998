/*
 * Returns a list of ProMarketAnaItem rows as one field under tag 0. It has the same shape as
 * ProMarketAnaOtherRsp but uses the six-field item type.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
	/// <summary>
	/// 择机研判回复
	/// </summary>
	public sealed class ProMarketAnaRsp : ProtocolStruct
	{
		public ProMarketAnaRsp()
		{
		}
		/// <summary>
		/// vProMarketData
		/// </summary>
		private List<ProMarketAnaItem> _vProMarketData;
		/// <summary>
		/// The list starts as null, and ReadFrom replaces it with whatever the stream returns for
		/// tag 0.
		/// </summary>
		public List<ProMarketAnaItem> vProMarketData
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
