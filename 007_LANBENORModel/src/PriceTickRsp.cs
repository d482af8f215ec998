/*
 * Carries a reply made of a total volume and a list of PriceTickDesc entries. WriteTo encodes them
 * under tags 0 and 1, ReadFrom reads them back under the same tags, and Display prints them by
 * name.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
	/// <summary>
	/// 逐笔成交回复包
	/// </summary>
	public sealed class PriceTickRsp : ProtocolStruct
	{
		public PriceTickRsp()
		{
		}
		/// <summary>
		/// lTotalVolume
		/// </summary>
		private long _lTotalVolume;
		public long lTotalVolume
		{
			get { return _lTotalVolume;}
			set { _lTotalVolume = value;}
		}
		
		/// <summary>
		/// vPriceTickDesc
		/// </summary>
		private List<PriceTickDesc> _vPriceTickDesc;
		/// <summary>
		/// No list is created here, so vPriceTickDesc is null on a new instance until it is
		/// assigned or filled by ReadFrom.
		/// </summary>
		public List<PriceTickDesc> vPriceTickDesc
		{
			get { return _vPriceTickDesc;}
			set { _vPriceTickDesc = value;}
		}
		
		public override void WriteTo(ProtocolEncodeStream es)
		{
			var _os = new ProtocolEncodeStream(es);
			_os.Write(lTotalVolume, 0);
			_os.Write(vPriceTickDesc, 1);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			lTotalVolume = _is.Read(lTotalVolume, 0, false);
			vPriceTickDesc = _is.Read(vPriceTickDesc, 1, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			var _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(lTotalVolume, "lTotalVolume");
			_ds.Display(vPriceTickDesc, "vPriceTickDesc");
		}
	}
}
