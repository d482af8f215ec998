/*
 * Holds a quote snapshot for one security, encoded under tags 0 to 9. It has a code, a name, an
 * int time and a last price, then lists of buy and sell prices, lists of buy and sell volumes, and
 * two queues of long values. Prices are float lists, while volumes and queues are long lists.
 * WriteTo, ReadFrom and Display use the same element type for each tag. All six lists start null
 * until they are assigned or read.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
	public sealed class ThouLevelSecQuote : ProtocolStruct
	{
		string _sDtSecCode = string.Empty;

		string _sSecName = string.Empty;

		int _iTime;

		float _fLastPx;

		/// <summary>
		/// vBuyp and vBuyv are separate lists, and nothing here ties their lengths together. Code
		/// that pairs price i with volume i must check both counts, and the same holds for vSellp
		/// and vSellv.
		/// </summary>
		List<float> _vBuyp;

		List<long> _vBuyv;

		List<float> _vSellp;

		List<long> _vSellv;

		List<long> _vBidOrderQueue;

		List<long> _vOfferOrderQueue;

		public ThouLevelSecQuote() 
		{
		}

		public string sDtSecCode
		{
			get
			{
				return _sDtSecCode;
			}
			set
			{
				_sDtSecCode = value;
			}
		}
		public string sSecName
		{
			get
			{
				return _sSecName;
			}
			set
			{
				_sSecName = value;
			}
		}
		public int iTime
		{
			get
			{
				return _iTime;
			}
			set
			{
				_iTime = value;
			}
		}
		public float fLastPx
		{
			get
			{
				return _fLastPx;
			}
			set
			{
				_fLastPx = value;
			}
		}
		public List<float> vBuyp
		{
			get
			{
				return _vBuyp;
			}
			set
			{
				_vBuyp = value;
			}
		}
		public List<long> vBuyv
		{
			get
			{
				return _vBuyv;
			}
			set
			{
				_vBuyv = value;
			}
		}
		public List<float> vSellp
		{
			get
			{
				return _vSellp;
			}
			set
			{
				_vSellp = value;
			}
		}
		public List<long> vSellv
		{
			get
			{
				return _vSellv;
			}
			set
			{
				_vSellv = value;
			}
		}
		public List<long> vBidOrderQueue
		{
			get
			{
				return _vBidOrderQueue;
			}
			set
			{
				_vBidOrderQueue = value;
			}
		}
		public List<long> vOfferOrderQueue
		{
			get
			{
				return _vOfferOrderQueue;
			}
			set
			{
				_vOfferOrderQueue = value;
			}
		}

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(sDtSecCode, 0);
			_os.Write(sSecName, 1);
			_os.Write(iTime, 2);
			_os.Write(fLastPx, 3);
			// The generic argument fixes the element type for each tag: 4 and 6 are float, and 5,
			// 7, 8 and 9 are long. Changing a list's element type means changing it here, in
			// ReadFrom and in Display together.
			_os.Write<float>(vBuyp, 4);
			_os.Write<long>(vBuyv, 5);
			_os.Write<float>(vSellp, 6);
			_os.Write<long>(vSellv, 7);
			_os.Write<long>(vBidOrderQueue, 8);
			_os.Write<long>(vOfferOrderQueue, 9);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			sDtSecCode = _is.Read(sDtSecCode, 0, false);
			sSecName = _is.Read(sSecName, 1, false);
			iTime = _is.Read(iTime, 2, false);
			fLastPx = _is.Read(fLastPx, 3, false);
			// Each list read receives the current list, which may be null, and the returned list
			// replaces it.
			vBuyp = _is.Read<float>(vBuyp, 4, false);
			vBuyv = _is.Read<long>(vBuyv, 5, false);
			vSellp = _is.Read<float>(vSellp, 6, false);
			vSellv = _is.Read<long>(vSellv, 7, false);
			vBidOrderQueue = _is.Read<long>(vBidOrderQueue, 8, false);
			vOfferOrderQueue = _is.Read<long>(vOfferOrderQueue, 9, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(sDtSecCode, "sDtSecCode");
			_ds.Display(sSecName, "sSecName");
			_ds.Display(iTime, "iTime");
			_ds.Display(fLastPx, "fLastPx");
			_ds.Display<float>(vBuyp, "vBuyp");
			_ds.Display<long>(vBuyv, "vBuyv");
			_ds.Display<float>(vSellp, "vSellp");
			_ds.Display<long>(vSellv, "vSellv");
			_ds.Display<long>(vBidOrderQueue, "vBidOrderQueue");
			_ds.Display<long>(vOfferOrderQueue, "vOfferOrderQueue");
		}
	}
}
