/*
 * Describes one coupon as a protocol struct: its code, two int money amounts, a subject type and
 * status, four long timestamps and four more strings. WriteTo encodes them as numbered fields 0 to
 * 12, ReadFrom reads the same numbers back in the same order, and Display prints each under its
 * property name. Nothing here checks the values against each other; they pass through as they are
 * set.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	public sealed class AccuPointCoupon : ProtocolStruct
	{
		private string couponCode = string.Empty;

		/// <summary>
		/// Both amounts are ints with no unit conversion in this class; they go to the streams
		/// unchanged on tags 1 and 2.
		/// </summary>
		private int valueMoney;

		private int useCondMoney;

		private int subjectType;

		private int status;

		/// <summary>
		/// The four timestamps are longs on tags 5 to 8, stored and encoded as given, with no order
		/// between them checked here.
		/// </summary>
		private long genTimeStamp;

		private long startTimeStamp;

		private long invalidTimeStamp;

		private long useTimeStamp;

		private string useCondDesc = string.Empty;

		private string couponName = string.Empty;

		private string appScope = string.Empty;

		private string actName = string.Empty;

		public string sCouponCode
		{
			get
			{
				return couponCode;
			}
			set
			{
				couponCode = value;
			}
		}

		public int iValueMoney
		{
			get
			{
				return valueMoney;
			}
			set
			{
				valueMoney = value;
			}
		}

		public int iUseCondMoney
		{
			get
			{
				return useCondMoney;
			}
			set
			{
				useCondMoney = value;
			}
		}

		public int iSubjectType
		{
			get
			{
				return subjectType;
			}
			set
			{
				subjectType = value;
			}
		}

		public int iStatus
		{
			get
			{
				return status;
			}
			set
			{
				status = value;
			}
		}

		public long lGenTimeStamp
		{
			get
			{
				return genTimeStamp;
			}
			set
			{
				genTimeStamp = value;
			}
		}

		public long lStartTimeStamp
		{
			get
			{
				return startTimeStamp;
			}
			set
			{
				startTimeStamp = value;
			}
		}

		public long lInvalidTimeStamp
		{
			get
			{
				return invalidTimeStamp;
			}
			set
			{
				invalidTimeStamp = value;
			}
		}

		public long lUseTimeStamp
		{
			get
			{
				return useTimeStamp;
			}
			set
			{
				useTimeStamp = value;
			}
		}

		/// <summary>
		/// Holds a string despite its i prefix; it is written on tag 9 and displayed under the
		/// label iUseCondDesc.
		/// </summary>
		public string iUseCondDesc
		{
			get
			{
				return useCondDesc;
			}
			set
			{
				useCondDesc = value;
			}
		}

		public string sCouponName
		{
			get
			{
				return couponName;
			}
			set
			{
				couponName = value;
			}
		}

		public string sAppScope
		{
			get
			{
				return appScope;
			}
			set
			{
				appScope = value;
			}
		}

		public string sActName
		{
			get
			{
				return actName;
			}
			set
			{
				actName = value;
			}
		}

		/// <summary>
		/// Writes tags 0 to 12 in the order the fields are declared, through a wrapper built around
		/// es.
		/// </summary>
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream protocolEncodeStream = new ProtocolEncodeStream(es);
			protocolEncodeStream.Write(sCouponCode, 0);
			protocolEncodeStream.Write(iValueMoney, 1);
			protocolEncodeStream.Write(iUseCondMoney, 2);
			protocolEncodeStream.Write(iSubjectType, 3);
			protocolEncodeStream.Write(iStatus, 4);
			protocolEncodeStream.Write(lGenTimeStamp, 5);
			protocolEncodeStream.Write(lStartTimeStamp, 6);
			protocolEncodeStream.Write(lInvalidTimeStamp, 7);
			protocolEncodeStream.Write(lUseTimeStamp, 8);
			protocolEncodeStream.Write(iUseCondDesc, 9);
			protocolEncodeStream.Write(sCouponName, 10);
			protocolEncodeStream.Write(sAppScope, 11);
			protocolEncodeStream.Write(sActName, 12);
		}

		/// <summary>
		/// Passes each property's current value with its tag and assigns the result back; the
		/// numbers must stay identical to those in WriteTo.
		/// </summary>
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			sCouponCode = _is.Read(sCouponCode, 0, false);
			iValueMoney = _is.Read(iValueMoney, 1, false);
			iUseCondMoney = _is.Read(iUseCondMoney, 2, false);
			iSubjectType = _is.Read(iSubjectType, 3, false);
			iStatus = _is.Read(iStatus, 4, false);
			lGenTimeStamp = _is.Read(lGenTimeStamp, 5, false);
			lStartTimeStamp = _is.Read(lStartTimeStamp, 6, false);
			lInvalidTimeStamp = _is.Read(lInvalidTimeStamp, 7, false);
			lUseTimeStamp = _is.Read(lUseTimeStamp, 8, false);
			iUseCondDesc = _is.Read(iUseCondDesc, 9, false);
			sCouponName = _is.Read(sCouponName, 10, false);
			sAppScope = _is.Read(sAppScope, 11, false);
			sActName = _is.Read(sActName, 12, false);
		}

		/// <summary>
		/// Labels are literal strings equal to the property names, so renaming a property also
		/// means editing its label here.
		/// </summary>
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer protocolDisplayer = new ProtocolDisplayer(_os, _level);
			protocolDisplayer.Display(sCouponCode, "sCouponCode");
			protocolDisplayer.Display(iValueMoney, "iValueMoney");
			protocolDisplayer.Display(iUseCondMoney, "iUseCondMoney");
			protocolDisplayer.Display(iSubjectType, "iSubjectType");
			protocolDisplayer.Display(iStatus, "iStatus");
			protocolDisplayer.Display(lGenTimeStamp, "lGenTimeStamp");
			protocolDisplayer.Display(lStartTimeStamp, "lStartTimeStamp");
			protocolDisplayer.Display(lInvalidTimeStamp, "lInvalidTimeStamp");
			protocolDisplayer.Display(lUseTimeStamp, "lUseTimeStamp");
			protocolDisplayer.Display(iUseCondDesc, "iUseCondDesc");
			protocolDisplayer.Display(sCouponName, "sCouponName");
			protocolDisplayer.Display(sAppScope, "sAppScope");
			protocolDisplayer.Display(sActName, "sActName");
		}
	}
}
