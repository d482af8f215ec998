/*
 * Wraps one dictionary from int keys to lists of DtPriviBannerItem as tag 0. WriteTo hands the
 * whole nested map to the stream, ReadFrom replaces it with what is read, and Display appends it.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	public sealed class DtPriviBannerList :  ProtocolStruct 
	{
		
		/// <summary>
		/// Null on a new instance. Each list holds DtPriviBannerItem structures, whose own WriteTo
		/// uses tags 0 to 5.
		/// </summary>
		private Dictionary<int ,List<DtPriviBannerItem>> _mBannerItem;

		public DtPriviBannerList()
		{
		}

		public Dictionary<int ,List<DtPriviBannerItem>> mBannerItem
		{
			get
			{
				return _mBannerItem;
			}
			set
			{
				_mBannerItem = value;
			}
				
		}

		public override void WriteTo(ProtocolEncodeStream es) 
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(mBannerItem, 0);
		
		}

		public override void ReadFrom(ProtocolDecodeStream _is) 
		{
			this.mBannerItem = _is.Read(this.mBannerItem, 0, false);
		}
		public override void Display(StringBuilder _os, int _level) 
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(mBannerItem, l.ej(1628050197));
		}	
	}
}
