/*
 * Holds twenty-two values and maps each to a protocol tag from 0 to 21. WriteTo and ReadFrom walk
 * the tags in the same order, mostly through the typed Write and Read overloads. There are three
 * exceptions: tag 9 uses the UInt32 calls, tag 11 is a nested OrderExtraInfo read through the
 * generic Read, and tag 15 is a list of strings. Display appends every field to a StringBuilder in
 * tag order. stExtra and vCouponId start as null; every string starts as string.Empty.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	public sealed class DtPayOrderInfo :  ProtocolStruct 
	{
		
		private string _sInnerOrderId = string.Empty;
		
		private long _lTimeStamp;
		
		private int _iStatus;
		
		private int _iSubjectType;
		
		private int _iNumber;
		
		private int _iTotalAmount;
		
		private string _sBody = string.Empty;
		
		private string _sSubject = string.Empty;
		
		private long _lOrderExpireTime;
		
		/// <summary>
		/// Declared long but encoded through the UInt32 calls, so its meaningful range is 0 to
		/// 4294967295. A long holds that whole range; an int would not.
		/// </summary>
		private long _iAccountId;
		
		private string _sDUA = string.Empty;
		
		/// <summary>
		/// Has no initializer, so it is null until assigned or read. ReadFrom replaces it with
		/// whatever the generic Read returns for tag 11.
		/// </summary>
		private OrderExtraInfo _stExtra;
		
		private int _iNumberUnit;
		
		private int _iPayChannel;
		
		private int _iDiscountAmount;
		
		/// <summary>
		/// Also null by default. WriteTo passes it as one tagged list under tag 15.
		/// </summary>
		private List<string> _vCouponId;
		
		private string _sUserIp = string.Empty;
		
		private string _sPayNo = string.Empty;
		
		private string _sSubjectId = string.Empty;
		
		private int _iPayServer;
		
		private int _iPaySource;
		
		private int _iWxPayType;

		public DtPayOrderInfo()
		{
		}

		public string sInnerOrderId
		{
			get
			{
				return _sInnerOrderId;
			}
			set
			{
				_sInnerOrderId = value;
			}
				
		}

		public long lTimeStamp
		{
			get
			{
				return _lTimeStamp;
			}
			set
			{
				_lTimeStamp = value;
			}
				
		}

		public int iStatus
		{
			get
			{
				return _iStatus;
			}
			set
			{
				_iStatus = value;
			}
				
		}

		public int iSubjectType
		{
			get
			{
				return _iSubjectType;
			}
			set
			{
				_iSubjectType = value;
			}
				
		}

		public int iNumber
		{
			get
			{
				return _iNumber;
			}
			set
			{
				_iNumber = value;
			}
				
		}

		public int iTotalAmount
		{
			get
			{
				return _iTotalAmount;
			}
			set
			{
				_iTotalAmount = value;
			}
				
		}

		public string sBody
		{
			get
			{
				return _sBody;
			}
			set
			{
				_sBody = value;
			}
				
		}

		public string sSubject
		{
			get
			{
				return _sSubject;
			}
			set
			{
				_sSubject = value;
			}
				
		}

		public long lOrderExpireTime
		{
			get
			{
				return _lOrderExpireTime;
			}
			set
			{
				_lOrderExpireTime = value;
			}
				
		}

		/// <summary>
		/// uint32
		/// </summary>
		public long iAccountId
		{
			get
			{
				return _iAccountId;
			}
			set
			{
				_iAccountId = value;
			}
				
		}

		public string sDUA
		{
			get
			{
				return _sDUA;
			}
			set
			{
				_sDUA = value;
			}
				
		}

		public OrderExtraInfo stExtra
		{
			get
			{
				return _stExtra;
			}
			set
			{
				_stExtra = value;
			}
				
		}

		public int iNumberUnit
		{
			get
			{
				return _iNumberUnit;
			}
			set
			{
				_iNumberUnit = value;
			}
				
		}

		public int iPayChannel
		{
			get
			{
				return _iPayChannel;
			}
			set
			{
				_iPayChannel = value;
			}
				
		}

		public int iDiscountAmount
		{
			get
			{
				return _iDiscountAmount;
			}
			set
			{
				_iDiscountAmount = value;
			}
				
		}

		public List<string> vCouponId
		{
			get
			{
				return _vCouponId;
			}
			set
			{
				_vCouponId = value;
			}
				
		}

		public string sUserIp
		{
			get
			{
				return _sUserIp;
			}
			set
			{
				_sUserIp = value;
			}
				
		}

		public string sPayNo
		{
			get
			{
				return _sPayNo;
			}
			set
			{
				_sPayNo = value;
			}
				
		}

		public string sSubjectId
		{
			get
			{
				return _sSubjectId;
			}
			set
			{
				_sSubjectId = value;
			}
				
		}

		public int iPayServer
		{
			get
			{
				return _iPayServer;
			}
			set
			{
				_iPayServer = value;
			}
				
		}

		public int iPaySource
		{
			get
			{
				return _iPaySource;
			}
			set
			{
				_iPaySource = value;
			}
				
		}

		public int iWxPayType
		{
			get
			{
				return _iWxPayType;
			}
			set
			{
				_iWxPayType = value;
			}
				
		}

		/// <summary>
		/// Tags 0 to 21 here must match ReadFrom field by field. The new ProtocolEncodeStream wraps
		/// the stream the caller passed in.
		/// </summary>
		public override void WriteTo(ProtocolEncodeStream es) 
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(sInnerOrderId, 0);
			_os.Write(lTimeStamp, 1);
			_os.Write(iStatus, 2);
			_os.Write(iSubjectType, 3);
			_os.Write(iNumber, 4);
			_os.Write(iTotalAmount, 5);
			_os.Write(sBody, 6);
			_os.Write(sSubject, 7);
			_os.Write(lOrderExpireTime, 8);
			// Tag 9 goes through WriteUInt32 with the long property, pairing with ReadUInt32 in
			// ReadFrom. The other longs, lTimeStamp and lOrderExpireTime, use the plain long
			// Write.
			_os.WriteUInt32(iAccountId, 9);
			_os.Write(sDUA, 10);
			// stExtra is handed to the stream whole as a nested structure under tag 11.
			_os.Write(stExtra, 11);
			_os.Write(iNumberUnit, 12);
			_os.Write(iPayChannel, 13);
			_os.Write(iDiscountAmount, 14);
			_os.Write(vCouponId, 15);
			_os.Write(sUserIp, 16);
			_os.Write(sPayNo, 17);
			_os.Write(sSubjectId, 18);
			_os.Write(iPayServer, 19);
			_os.Write(iPaySource, 20);
			_os.Write(iWxPayType, 21);
		
		}

		/// <summary>
		/// Reads tags 0 to 21 in the same order as WriteTo. Most calls pass the current value to
		/// select an overload, and each result replaces the property.
		/// </summary>
		public override void ReadFrom(ProtocolDecodeStream _is) 
		{
			this.sInnerOrderId = _is.Read(this.sInnerOrderId, 0, false);
			this.lTimeStamp = _is.Read(this.lTimeStamp, 1, false);
			this.iStatus = _is.Read(this.iStatus, 2, false);
			this.iSubjectType = _is.Read(this.iSubjectType, 3, false);
			this.iNumber = _is.Read(this.iNumber, 4, false);
			this.iTotalAmount = _is.Read(this.iTotalAmount, 5, false);
			this.sBody = _is.Read(this.sBody, 6, false);
			this.sSubject = _is.Read(this.sSubject, 7, false);
			this.lOrderExpireTime = _is.Read(this.lOrderExpireTime, 8, false);
			// ReadUInt32 receives and returns the long property, matching WriteUInt32 at tag 9.
			this.iAccountId = _is.ReadUInt32(this.iAccountId, 9, false);
			this.sDUA = _is.Read(this.sDUA, 10, false);
			// Unlike the other fields, stExtra is not passed in. The generic Read is named by
			// type, and its return value replaces any existing OrderExtraInfo.
			this.stExtra = _is.Read<OrderExtraInfo>(11, false);
			this.iNumberUnit = _is.Read(this.iNumberUnit, 12, false);
			this.iPayChannel = _is.Read(this.iPayChannel, 13, false);
			this.iDiscountAmount = _is.Read(this.iDiscountAmount, 14, false);
			// The current vCouponId, possibly null, is passed in to select the list overload for
			// tag 15.
			this.vCouponId = _is.Read(this.vCouponId, 15, false);
			this.sUserIp = _is.Read(this.sUserIp, 16, false);
			this.sPayNo = _is.Read(this.sPayNo, 17, false);
			this.sSubjectId = _is.Read(this.sSubjectId, 18, false);
			this.iPayServer = _is.Read(this.iPayServer, 19, false);
			this.iPaySource = _is.Read(this.iPaySource, 20, false);
			this.iWxPayType = _is.Read(this.iWxPayType, 21, false);
		}
		/// <summary>
		/// Appends all twenty-two fields in tag order through a ProtocolDisplayer over the caller's
		/// StringBuilder at the given level. iAccountId is passed as the long it is stored in.
		/// </summary>
		public override void Display(StringBuilder _os, int _level) 
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(sInnerOrderId, l.ej(1628049477));
			_ds.Display(lTimeStamp, l.ej(1628064751));
			_ds.Display(iStatus, l.ej(1628064659));
			_ds.Display(iSubjectType, l.ej(1628064678));
			_ds.Display(iNumber, l.ej(1628075336));
			_ds.Display(iTotalAmount, l.ej(1628068768));
			_ds.Display(sBody, l.ej(1628049457));
			_ds.Display(sSubject, l.ej(1628049445));
			_ds.Display(lOrderExpireTime, l.ej(1628049430));
			_ds.Display(iAccountId, l.ej(1628065485));
			_ds.Display(sDUA, l.ej(1628049663));
			_ds.Display(stExtra, l.ej(1628049652));
			_ds.Display(iNumberUnit, l.ej(1628075322));
			_ds.Display(iPayChannel, l.ej(1628075283));
			_ds.Display(iDiscountAmount, l.ej(1628049638));
			_ds.Display(vCouponId, l.ej(1628049616));
			_ds.Display(sUserIp, l.ej(1628049600));
			_ds.Display(sPayNo, l.ej(1628049586));
			_ds.Display(sSubjectId, l.ej(1628075265));
			_ds.Display(iPayServer, l.ej(1628049573));
			_ds.Display(iPaySource, l.ej(1628049556));
			_ds.Display(iWxPayType, l.ej(1628049539));
		}	
	}
}
