/*
 * Defines three protocol records. The first describes one security with three strings, one integer
 * and seven floats; the second is a request with one integer; the third is a response holding a
 * list of the first record. Each record encodes its fields under numbered tags starting at 0. In
 * each record, WriteTo, ReadFrom and Display visit the same fields in the same order. The
 * response's list element type is the first record, so it depends on that record's field set.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	/// <summary>
	/// Tags run 0 to 10 in declaration order. The strings take 0 to 2, fSealOrderAmount 3 and
	/// fSealListRadio 4, the integer iCodeStatus 5, and the remaining four floats 6 to 10.
	/// </summary>
	[StructLayout(LayoutKind.Auto)]
	public sealed class AuctionLimitDetailInfo : ProtocolStruct
	{
		private string _sSecCode = string.Empty;

		private string _sCodeName = string.Empty;

		private string _sStockLimitUpInfo = string.Empty;

		/// <summary>
		/// The numeric fields have no initializers, so a new instance holds 0 and 0f until set or
		/// read.
		/// </summary>
		private float _fSealOrderAmount;

		private float _fSealListRadio;

		private int _iCodeStatus;

		private float _fSealTransactionRadio;

		private float _fQuoteChange;

		private float _fAmount;

		private float _fHandTurnoverRate;

		private float _fVolumeRate;

		public string sSecCode
		{
			get
			{
				return this._sSecCode;
			}
			set
			{
				this._sSecCode = value;
			}
		}

		public string sCodeName
		{
			get
			{
				return this._sCodeName;
			}
			set
			{
				this._sCodeName = value;
			}
		}

		public string sStockLimitUpInfo
		{
			get
			{
				return this._sStockLimitUpInfo;
			}
			set
			{
				this._sStockLimitUpInfo = value;
			}
		}

		public float fSealOrderAmount
		{
			get
			{
				return this._fSealOrderAmount;
			}
			set
			{
				this._fSealOrderAmount = value;
			}
		}

		public float fSealListRadio
		{
			get
			{
				return this._fSealListRadio;
			}
			set
			{
				this._fSealListRadio = value;
			}
		}

		public int iCodeStatus
		{
			get
			{
				return this._iCodeStatus;
			}
			set
			{
				this._iCodeStatus = value;
			}
		}

		public float fSealTransactionRadio
		{
			get
			{
				return this._fSealTransactionRadio;
			}
			set
			{
				this._fSealTransactionRadio = value;
			}
		}

		public float fQuoteChange
		{
			get
			{
				return this._fQuoteChange;
			}
			set
			{
				this._fQuoteChange = value;
			}
		}

		public float fAmount
		{
			get
			{
				return this._fAmount;
			}
			set
			{
				this._fAmount = value;
			}
		}

		public float fHandTurnoverRate
		{
			get
			{
				return this._fHandTurnoverRate;
			}
			set
			{
				this._fHandTurnoverRate = value;
			}
		}

		public float fVolumeRate
		{
			get
			{
				return this._fVolumeRate;
			}
			set
			{
				this._fVolumeRate = value;
			}
		}

		public AuctionLimitDetailInfo()
		{
		}

		/// <summary>
		/// Every field is written through a new ProtocolEncodeStream built over the one passed in.
		/// The int and float fields are told apart by overload resolution: iCodeStatus at tag 5
		/// goes through the int Write, and its neighbours go through the float one.
		/// </summary>
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream os = new ProtocolEncodeStream(es);
			os.Write(this.sSecCode, 0);
			os.Write(this.sCodeName, 1);
			os.Write(this.sStockLimitUpInfo, 2);
			os.Write(this.fSealOrderAmount, 3);
			os.Write(this.fSealListRadio, 4);
			os.Write(this.iCodeStatus, 5);
			os.Write(this.fSealTransactionRadio, 6);
			os.Write(this.fQuoteChange, 7);
			os.Write(this.fAmount, 8);
			os.Write(this.fHandTurnoverRate, 9);
			os.Write(this.fVolumeRate, 10);
		}

		/// <summary>
		/// Each Read uses the same tag as the matching Write; for example, fAmount is read from tag
		/// 8 and fVolumeRate from tag 10.
		/// </summary>
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.sSecCode = _is.Read(this.sSecCode, 0, false);
			this.sCodeName = _is.Read(this.sCodeName, 1, false);
			this.sStockLimitUpInfo = _is.Read(this.sStockLimitUpInfo, 2, false);
			this.fSealOrderAmount = _is.Read(this.fSealOrderAmount, 3, false);
			this.fSealListRadio = _is.Read(this.fSealListRadio, 4, false);
			this.iCodeStatus = _is.Read(this.iCodeStatus, 5, false);
			this.fSealTransactionRadio = _is.Read(this.fSealTransactionRadio, 6, false);
			this.fQuoteChange = _is.Read(this.fQuoteChange, 7, false);
			this.fAmount = _is.Read(this.fAmount, 8, false);
			this.fHandTurnoverRate = _is.Read(this.fHandTurnoverRate, 9, false);
			this.fVolumeRate = _is.Read(this.fVolumeRate, 10, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _params = new ProtocolDisplayer(_os, _level);
			_params.Display(this.sSecCode, "sSecCode");
			_params.Display(this.sCodeName, "sCodeName");
			_params.Display(this.sStockLimitUpInfo, "sStockLimitUpInfo");
			_params.Display(this.fSealOrderAmount, "fSealOrderAmount");
			_params.Display(this.fSealListRadio, "fSealListRadio");
			_params.Display(this.iCodeStatus, "iCodeStatus");
			_params.Display(this.fSealTransactionRadio, "fSealTransactionRadio");
			_params.Display(this.fQuoteChange, "fQuoteChange");
			_params.Display(this.fAmount, "fAmount");
			_params.Display(this.fHandTurnoverRate, "fHandTurnoverRate");
			_params.Display(this.fVolumeRate, "fVolumeRate");
		}
	}
	/// <summary>
	/// Carries one integer, eSet, under tag 0. Unlike the other two records in the file, this class
	/// is not sealed.
	/// </summary>
	[StructLayout(LayoutKind.Auto)]
	public class AuctionLimitDetailReq : ProtocolStruct
	{
		private int _eSet;

		public int eSet
		{
			get
			{
				return this._eSet;
			}
			set
			{
				this._eSet = value;
			}
		}

		public AuctionLimitDetailReq()
		{
		}

		public override void WriteTo(ProtocolEncodeStream es)
		{
			(new ProtocolEncodeStream(es)).Write(this.eSet, 0);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.eSet = _is.Read(this.eSet, 0, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			(new ProtocolDisplayer(_os, _level)).Display(this.eSet, "eSet");
		}
	}
	/// <summary>
	/// Holds only a list of AuctionLimitDetailInfo under tag 0. The list has no initializer and is
	/// null until a setter or ReadFrom assigns it.
	/// </summary>
	[StructLayout(LayoutKind.Auto)]
	public class AuctionLimitDetailRsp : ProtocolStruct
	{
		private List<AuctionLimitDetailInfo> _vAuctionLimitDetailInfo;

		public List<AuctionLimitDetailInfo> vAuctionLimitDetailInfo
		{
			get
			{
				return this._vAuctionLimitDetailInfo;
			}
			set
			{
				this._vAuctionLimitDetailInfo = value;
			}
		}

		public AuctionLimitDetailRsp()
		{
		}

		public override void WriteTo(ProtocolEncodeStream es)
		{
			(new ProtocolEncodeStream(es)).Write<AuctionLimitDetailInfo>(this.vAuctionLimitDetailInfo, 0);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// The existing list is passed in with the tag, and the returned list replaces the
			// field.
			this.vAuctionLimitDetailInfo = _is.Read<AuctionLimitDetailInfo>(this.vAuctionLimitDetailInfo, 0, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			(new ProtocolDisplayer(_os, _level)).Display<AuctionLimitDetailInfo>(this.vAuctionLimitDetailInfo, "vAuctionLimitDetailInfo");
		}
	}
}
