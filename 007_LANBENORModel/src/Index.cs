/*
 * Defines request and response message types that turn their fields into tagged protocol data and
 * back. Each class keeps its values in private backing fields behind plain get/set properties, and
 * overrides three ProtocolStruct methods. WriteTo encodes every field with a numeric tag, ReadFrom
 * decodes the same tags back into the fields, and Display appends each field with its name to a
 * StringBuilder at a given indent level. The tag a field is written with must equal the tag it is
 * read with, and encode, decode and display walk the fields in the same order. Constructors set
 * nothing, so object, list and dictionary fields stay null until assigned or decoded, while
 * strings start empty, ints at zero and bools at false.
 */
namespace LANBENOR.Model
{
	using System.Collections.Generic;
	using System.Text;

	using LANBENOR.Core.Protocol;

	/// <summary>
	/// Response carrying a single dictionary from string keys to int values, at tag 0; it has no
	/// other fields.
	/// </summary>
	public sealed class GetHSTradingStatusRsp : ProtocolStruct
	{
		Dictionary<string, int> __mTradingStatus;
		public Dictionary<string, int> mTradingStatus
		{
			get { return __mTradingStatus; }
			set { __mTradingStatus = value; }
		}

		public GetHSTradingStatusRsp()
		{
		}

		/// <summary>
		/// A new ProtocolEncodeStream is built from es and the dictionary is written through it
		/// under tag 0; on an instance that was only constructed, mTradingStatus is still null when
		/// it is handed to Write.
		/// </summary>
		public override void WriteTo(ProtocolEncodeStream es)
		{
			new ProtocolEncodeStream(es).Write(mTradingStatus, 0);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// The current mTradingStatus is passed as the first argument and the returned
			// dictionary replaces it, so after the call the field holds whatever Read returns for
			// tag 0.
			mTradingStatus = _is.Read(mTradingStatus, 0, false);
		}

		/// <summary>
		/// The displayer receives the builder and level once, then the Display call appends the
		/// field under the label given, which is the property name as written.
		/// </summary>
		public override void Display(StringBuilder _os, int _level)
		{
			new ProtocolDisplayer(_os, _level).Display(mTradingStatus, "mTradingStatus");
		}
	}

}

namespace LANBENOR.Model
{
	using System.Collections.Generic;
	using System.Text;

	using LANBENOR.Core.Protocol;

	/// <summary>
	/// Request holding only a UserInfo at tag 0; GetHotSecReq and GetInvestRecommendReq below use
	/// the same single-field layout.
	/// </summary>
	public sealed class GetHotSearchReq : ProtocolStruct
	{
		UserInfo __stUserInfo;
		public UserInfo stUserInfo
		{
			get { return __stUserInfo; }
			set { __stUserInfo = value; }
		}

		public GetHotSearchReq()
		{
		}

		public override void WriteTo(ProtocolEncodeStream es)
		{
			new ProtocolEncodeStream(es).Write(stUserInfo, 0);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// The generic Read<UserInfo> overload takes only the tag and flag, not the current
			// value as the collection and primitive reads here do; the result is stored straight
			// into the backing field, which with a plain setter is the same as assigning the
			// property.
			__stUserInfo = _is.Read<UserInfo>(0, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			// Display<UserInfo> is called with an explicit type argument, matching the generic
			// Read used for the same field.
			new ProtocolDisplayer(_os, _level).Display<UserInfo>(stUserInfo, "stUserInfo");
		}
	}

}

namespace LANBENOR.Model
{
	using System.Collections.Generic;
	using System.Text;

	using LANBENOR.Core.Protocol;

	/// <summary>
	/// Response listing HotSearchItem entries at tag 0; vItem stays null until it is set or
	/// decoded.
	/// </summary>
	public sealed class GetHotSearchRsp : ProtocolStruct
	{
		List<HotSearchItem> __vItem;
		public List<HotSearchItem> vItem
		{
			get { return __vItem; }
			set { __vItem = value; }
		}

		public GetHotSearchRsp()
		{
		}

		public override void WriteTo(ProtocolEncodeStream es)
		{
			new ProtocolEncodeStream(es).Write(vItem, 0);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// As with the other list fields, the current list is handed to Read and the returned
			// list takes its place, even when the current value is null.
			vItem = _is.Read(vItem, 0, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			new ProtocolDisplayer(_os, _level).Display(vItem, "vItem");
		}
	}

}

namespace LANBENOR.Model
{
	using System.Collections.Generic;
	using System.Text;

	using LANBENOR.Core.Protocol;

	/// <summary>
	/// Request holding only a UserInfo at tag 0, laid out like GetHotSearchReq.
	/// </summary>
	public sealed class GetHotSecReq : ProtocolStruct
	{
		UserInfo __stUserInfo;
		public UserInfo stUserInfo
		{
			get { return __stUserInfo; }
			set { __stUserInfo = value; }
		}

		public GetHotSecReq()
		{
		}

		public override void WriteTo(ProtocolEncodeStream es)
		{
			new ProtocolEncodeStream(es).Write(stUserInfo, 0);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			__stUserInfo = _is.Read<UserInfo>(0, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			new ProtocolDisplayer(_os, _level).Display<UserInfo>(stUserInfo, "stUserInfo");
		}
	}

}

namespace LANBENOR.Model
{
	using System.Collections.Generic;
	using System.Text;

	using LANBENOR.Core.Protocol;

	/// <summary>
	/// Response listing HotSecItem entries at tag 0.
	/// </summary>
	public sealed class GetHotSecRsp : ProtocolStruct
	{
		List<HotSecItem> __vList;
		public List<HotSecItem> vList
		{
			get { return __vList; }
			set { __vList = value; }
		}

		public GetHotSecRsp()
		{
		}

		public override void WriteTo(ProtocolEncodeStream es)
		{
			new ProtocolEncodeStream(es).Write(vList, 0);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			vList = _is.Read(vList, 0, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			new ProtocolDisplayer(_os, _level).Display(vList, "vList");
		}
	}

}

namespace LANBENOR.Model
{
	using System.Collections.Generic;
	using System.Text;

	using LANBENOR.Core.Protocol;

	/// <summary>
	/// Request with three tagged fields: stUserInfo at 0, eStatus at 1 and iVersion at 2. eStatus
	/// is a plain int rather than an enum type, so any int value can be set and encoded.
	/// </summary>
	public sealed class GetIPOBasicInfoReq : ProtocolStruct
	{
		UserInfo __stUserInfo;
		public UserInfo stUserInfo
		{
			get { return __stUserInfo; }
			set { __stUserInfo = value; }
		}

		int __eStatus = 0;
		public int eStatus
		{
			get { return __eStatus; }
			set { __eStatus = value; }
		}

		int __iVersion = 0;
		public int iVersion
		{
			get { return __iVersion; }
			set { __iVersion = value; }
		}

		public GetIPOBasicInfoReq()
		{
		}

		public override void WriteTo(ProtocolEncodeStream es)
		{
			// One encode stream is built and reused for all three writes, so tags 0, 1 and 2 are
			// written in ascending order; a field added later needs its own tag, used identically
			// in WriteTo, ReadFrom and Display.
			ProtocolEncodeStream _es = new ProtocolEncodeStream(es);
			_es.Write(stUserInfo, 0);
			_es.Write(eStatus, 1);
			_es.Write(iVersion, 2);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			__stUserInfo = _is.Read<UserInfo>(0, false);
			// For the int fields the current value is handed to Read along with the tag, and the
			// returned int overwrites it; on a freshly constructed instance that value is 0.
			__eStatus = _is.Read(eStatus, 1, false);
			__iVersion = _is.Read(iVersion, 2, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			// A single displayer serves every field, so they are appended one after another in tag
			// order at the same level.
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display<UserInfo>(stUserInfo, "stUserInfo");
			_ds.Display(eStatus, "eStatus");
			_ds.Display(iVersion, "iVersion");
		}
	}

}

namespace LANBENOR.Model
{
	using System.Collections.Generic;
	using System.Text;

	using LANBENOR.Core.Protocol;

	/// <summary>
	/// Response listing SecIPOBasicInfo entries at tag 0.
	/// </summary>
	public sealed class GetIPOBasicInfoRsp : ProtocolStruct
	{
		List<SecIPOBasicInfo> __vInfo;
		public List<SecIPOBasicInfo> vInfo
		{
			get { return __vInfo; }
			set { __vInfo = value; }
		}

		public GetIPOBasicInfoRsp()
		{
		}

		public override void WriteTo(ProtocolEncodeStream es)
		{
			new ProtocolEncodeStream(es).Write(vInfo, 0);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			vInfo = _is.Read(vInfo, 0, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			new ProtocolDisplayer(_os, _level).Display(vInfo, "vInfo");
		}
	}

}

namespace LANBENOR.Model
{
	using System.Collections.Generic;
	using System.Text;

	using LANBENOR.Core.Protocol;

	/// <summary>
	/// Request pairing a UserInfo at tag 0 with the sDtSecCode string at tag 1; because sDtSecCode
	/// starts as string.Empty rather than null, an unset code reaches Write as an empty string.
	/// </summary>
	public sealed class GetIPODetailInfoReq : ProtocolStruct
	{
		UserInfo __stUserInfo;
		public UserInfo stUserInfo
		{
			get { return __stUserInfo; }
			set { __stUserInfo = value; }
		}

		string __sDtSecCode = string.Empty;
		public string sDtSecCode
		{
			get { return __sDtSecCode; }
			set { __sDtSecCode = value; }
		}

		public GetIPODetailInfoReq()
		{
		}

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _es = new ProtocolEncodeStream(es);
			_es.Write(stUserInfo, 0);
			_es.Write(sDtSecCode, 1);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			__stUserInfo = _is.Read<UserInfo>(0, false);
			__sDtSecCode = _is.Read(sDtSecCode, 1, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display<UserInfo>(stUserInfo, "stUserInfo");
			_ds.Display(sDtSecCode, "sDtSecCode");
		}
	}

}

namespace LANBENOR.Model
{
	using System.Collections.Generic;
	using System.Text;

	using LANBENOR.Core.Protocol;

	/// <summary>
	/// Response wrapping a single SecIPODetailInfo at tag 0, decoded with the generic Read like the
	/// UserInfo fields.
	/// </summary>
	public sealed class GetIPODetailInfoRsp : ProtocolStruct
	{
		SecIPODetailInfo __stInfo;
		public SecIPODetailInfo stInfo
		{
			get { return __stInfo; }
			set { __stInfo = value; }
		}

		public GetIPODetailInfoRsp()
		{
		}

		public override void WriteTo(ProtocolEncodeStream es)
		{
			new ProtocolEncodeStream(es).Write(stInfo, 0);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			__stInfo = _is.Read<SecIPODetailInfo>(0, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			new ProtocolDisplayer(_os, _level).Display<SecIPODetailInfo>(stInfo, "stInfo");
		}
	}

}

namespace LANBENOR.Model
{
	using System.Collections.Generic;
	using System.Text;

	using LANBENOR.Core.Protocol;

	/// <summary>
	/// Request with four tags: stUserInfo 0, sIndexDtCode 1, iReqType 2, iNum 3. iReqType and iNum
	/// default to 0, so a request built without setting them encodes zeros at tags 2 and 3.
	/// </summary>
	public sealed class GetIndexStocksReq : ProtocolStruct
	{
		UserInfo __stUserInfo;
		public UserInfo stUserInfo
		{
			get { return __stUserInfo; }
			set { __stUserInfo = value; }
		}

		string __sIndexDtCode = string.Empty;
		public string sIndexDtCode
		{
			get { return __sIndexDtCode; }
			set { __sIndexDtCode = value; }
		}

		int __iReqType = 0;
		public int iReqType
		{
			get { return __iReqType; }
			set { __iReqType = value; }
		}

		int __iNum = 0;
		public int iNum
		{
			get { return __iNum; }
			set { __iNum = value; }
		}

		public GetIndexStocksReq()
		{
		}

		public override void WriteTo(ProtocolEncodeStream es)
		{
			// The four writes run in tag order 0 to 3, and ReadFrom below reads the same four tags
			// in the same order.
			ProtocolEncodeStream _es = new ProtocolEncodeStream(es);
			_es.Write(stUserInfo, 0);
			_es.Write(sIndexDtCode, 1);
			_es.Write(iReqType, 2);
			_es.Write(iNum, 3);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			__stUserInfo = _is.Read<UserInfo>(0, false);
			__sIndexDtCode = _is.Read(sIndexDtCode, 1, false);
			__iReqType = _is.Read(iReqType, 2, false);
			__iNum = _is.Read(iNum, 3, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display<UserInfo>(stUserInfo, "stUserInfo");
			_ds.Display(sIndexDtCode, "sIndexDtCode");
			_ds.Display(iReqType, "iReqType");
			_ds.Display(iNum, "iNum");
		}
	}

}

namespace LANBENOR.Model
{
	using System.Collections.Generic;
	using System.Text;

	using LANBENOR.Core.Protocol;

	/// <summary>
	/// Response mapping int keys to lists of SecQuote at tag 0.
	/// </summary>
	public sealed class GetIndexStocksRsp : ProtocolStruct
	{
		/// <summary>
		/// Static sample list holding one default SecQuote, shared by every instance of the class;
		/// its only use is as the value inside cache_mStocks.
		/// </summary>
		static List<SecQuote> cache_mStocksValue = new List<SecQuote>(){new SecQuote()};
		/// <summary>
		/// Static sample dictionary mapping key 0 to cache_mStocksValue; ReadFrom hands it to Read
		/// in place of the current field value, so Read always receives the same non-null one-entry
		/// dictionary whatever mStocks holds at the time.
		/// </summary>
		static Dictionary<int, List<SecQuote>> cache_mStocks = new Dictionary<int, List<SecQuote>>(){{ 0, cache_mStocksValue }};

		Dictionary<int, List<SecQuote>> __mStocks;
		public Dictionary<int, List<SecQuote>> mStocks
		{
			get { return __mStocks; }
			set { __mStocks = value; }
		}

		public GetIndexStocksRsp()
		{
		}

		public override void WriteTo(ProtocolEncodeStream es)
		{
			new ProtocolEncodeStream(es).Write(mStocks, 0);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// The result of Read, not the static sample, is stored in mStocks; since the sample is
			// static and shared, changing it would change what every later ReadFrom on any
			// instance passes to Read.
			mStocks = _is.Read(cache_mStocks, 0, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			new ProtocolDisplayer(_os, _level).Display(mStocks, "mStocks");
		}
	}

}

namespace LANBENOR.Model
{
	using System.Collections.Generic;
	using System.Text;

	using LANBENOR.Core.Protocol;

	/// <summary>
	/// Request with five tags: stUserInfo 0, stAccountTicket 1, sCircleId 2, iDirection 3, sStartId
	/// 4. iDirection is a plain int and sStartId a plain string; this class only carries them.
	/// </summary>
	public sealed class GetInternalReferenceListReq : ProtocolStruct
	{
		UserInfo __stUserInfo;
		public UserInfo stUserInfo
		{
			get { return __stUserInfo; }
			set { __stUserInfo = value; }
		}

		AccountTicket __stAccountTicket;
		public AccountTicket stAccountTicket
		{
			get { return __stAccountTicket; }
			set { __stAccountTicket = value; }
		}

		string __sCircleId = string.Empty;
		public string sCircleId
		{
			get { return __sCircleId; }
			set { __sCircleId = value; }
		}

		int __iDirection = 0;
		public int iDirection
		{
			get { return __iDirection; }
			set { __iDirection = value; }
		}

		string __sStartId = string.Empty;
		public string sStartId
		{
			get { return __sStartId; }
			set { __sStartId = value; }
		}

		public GetInternalReferenceListReq()
		{
		}

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _es = new ProtocolEncodeStream(es);
			_es.Write(stUserInfo, 0);
			_es.Write(stAccountTicket, 1);
			_es.Write(sCircleId, 2);
			_es.Write(iDirection, 3);
			_es.Write(sStartId, 4);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			__stUserInfo = _is.Read<UserInfo>(0, false);
			// AccountTicket, like UserInfo, is decoded with the generic Read and starts null, so
			// an instance that never had stAccountTicket set passes null to Write at tag 1.
			__stAccountTicket = _is.Read<AccountTicket>(1, false);
			__sCircleId = _is.Read(sCircleId, 2, false);
			__iDirection = _is.Read(iDirection, 3, false);
			__sStartId = _is.Read(sStartId, 4, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display<UserInfo>(stUserInfo, "stUserInfo");
			_ds.Display<AccountTicket>(stAccountTicket, "stAccountTicket");
			_ds.Display(sCircleId, "sCircleId");
			_ds.Display(iDirection, "iDirection");
			_ds.Display(sStartId, "sStartId");
		}
	}

}

namespace LANBENOR.Model
{
	using System.Collections.Generic;
	using System.Text;

	using LANBENOR.Core.Protocol;

	/// <summary>
	/// Response carrying the vItem list at tag 0 plus iStatus at 1 and iTotal at 2; iTotal is
	/// decoded on its own, so nothing in this class ties it to vItem.Count.
	/// </summary>
	public sealed class GetInternalReferenceListRsp : ProtocolStruct
	{
		List<InternalReference> __vItem;
		public List<InternalReference> vItem
		{
			get { return __vItem; }
			set { __vItem = value; }
		}

		int __iStatus = 0;
		public int iStatus
		{
			get { return __iStatus; }
			set { __iStatus = value; }
		}

		int __iTotal = 0;
		public int iTotal
		{
			get { return __iTotal; }
			set { __iTotal = value; }
		}

		public GetInternalReferenceListRsp()
		{
		}

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _es = new ProtocolEncodeStream(es);
			_es.Write(vItem, 0);
			_es.Write(iStatus, 1);
			_es.Write(iTotal, 2);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// vItem is assigned through its setter while the int fields go to their backing fields
			// directly; with plain setters both routes store the same value.
			vItem = _is.Read(vItem, 0, false);
			__iStatus = _is.Read(iStatus, 1, false);
			__iTotal = _is.Read(iTotal, 2, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(vItem, "vItem");
			_ds.Display(iStatus, "iStatus");
			_ds.Display(iTotal, "iTotal");
		}
	}

}

namespace LANBENOR.Model
{
	using System.Collections.Generic;
	using System.Text;

	using LANBENOR.Core.Protocol;

	/// <summary>
	/// Request with four tags: stUserInfo 0, stAccountTicket 1, sReferenceId 2, sCircleId 3.
	/// sCircleId sits at tag 3 here but at tag 2 in GetInternalReferenceListReq, so tag numbers
	/// belong to each class, not to a field name.
	/// </summary>
	public sealed class GetInternalReferenceReq : ProtocolStruct
	{
		UserInfo __stUserInfo;
		public UserInfo stUserInfo
		{
			get { return __stUserInfo; }
			set { __stUserInfo = value; }
		}

		AccountTicket __stAccountTicket;
		public AccountTicket stAccountTicket
		{
			get { return __stAccountTicket; }
			set { __stAccountTicket = value; }
		}

		string __sReferenceId = string.Empty;
		public string sReferenceId
		{
			get { return __sReferenceId; }
			set { __sReferenceId = value; }
		}

		string __sCircleId = string.Empty;
		public string sCircleId
		{
			get { return __sCircleId; }
			set { __sCircleId = value; }
		}

		public GetInternalReferenceReq()
		{
		}

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _es = new ProtocolEncodeStream(es);
			_es.Write(stUserInfo, 0);
			_es.Write(stAccountTicket, 1);
			_es.Write(sReferenceId, 2);
			_es.Write(sCircleId, 3);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			__stUserInfo = _is.Read<UserInfo>(0, false);
			__stAccountTicket = _is.Read<AccountTicket>(1, false);
			__sReferenceId = _is.Read(sReferenceId, 2, false);
			__sCircleId = _is.Read(sCircleId, 3, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display<UserInfo>(stUserInfo, "stUserInfo");
			_ds.Display<AccountTicket>(stAccountTicket, "stAccountTicket");
			_ds.Display(sReferenceId, "sReferenceId");
			_ds.Display(sCircleId, "sCircleId");
		}
	}

}

namespace LANBENOR.Model
{
	using System.Collections.Generic;
	using System.Text;

	using LANBENOR.Core.Protocol;

	/// <summary>
	/// Response wrapping one InternalReference at tag 0; the same type fills the vItem list of
	/// GetInternalReferenceListRsp.
	/// </summary>
	public sealed class GetInternalReferenceRsp : ProtocolStruct
	{
		InternalReference __stReference;
		public InternalReference stReference
		{
			get { return __stReference; }
			set { __stReference = value; }
		}

		public GetInternalReferenceRsp()
		{
		}

		public override void WriteTo(ProtocolEncodeStream es)
		{
			new ProtocolEncodeStream(es).Write(stReference, 0);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			__stReference = _is.Read<InternalReference>(0, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			new ProtocolDisplayer(_os, _level).Display<InternalReference>(stReference, "stReference");
		}
	}

}

namespace LANBENOR.Model
{
	using System.Collections.Generic;
	using System.Text;

	using LANBENOR.Core.Protocol;

	/// <summary>
	/// Request whose only field, sDtSecCode, sits at tag 0 with no UserInfo, unlike the other
	/// request classes here, which all put a UserInfo at tag 0.
	/// </summary>
	public sealed class GetInvestAdvisorListReq : ProtocolStruct
	{
		string __sDtSecCode = string.Empty;
		public string sDtSecCode
		{
			get { return __sDtSecCode; }
			set { __sDtSecCode = value; }
		}

		public GetInvestAdvisorListReq()
		{
		}

		public override void WriteTo(ProtocolEncodeStream es)
		{
			new ProtocolEncodeStream(es).Write(sDtSecCode, 0);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			__sDtSecCode = _is.Read(sDtSecCode, 0, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			new ProtocolDisplayer(_os, _level).Display(sDtSecCode, "sDtSecCode");
		}
	}

}

namespace LANBENOR.Model
{
	using System.Collections.Generic;
	using System.Text;

	using LANBENOR.Core.Protocol;

	/// <summary>
	/// Response wrapping one InvestAdviseInfoList at tag 0, decoded with the generic Read.
	/// </summary>
	public sealed class GetInvestAdvisorListRsp : ProtocolStruct
	{
		InvestAdviseInfoList __stInvestAdviseInfoList;
		public InvestAdviseInfoList stInvestAdviseInfoList
		{
			get { return __stInvestAdviseInfoList; }
			set { __stInvestAdviseInfoList = value; }
		}

		public GetInvestAdvisorListRsp()
		{
		}

		public override void WriteTo(ProtocolEncodeStream es)
		{
			new ProtocolEncodeStream(es).Write(stInvestAdviseInfoList, 0);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			__stInvestAdviseInfoList = _is.Read<InvestAdviseInfoList>(0, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			new ProtocolDisplayer(_os, _level).Display<InvestAdviseInfoList>(stInvestAdviseInfoList, "stInvestAdviseInfoList");
		}
	}

}

namespace LANBENOR.Model
{
	using System.Collections.Generic;
	using System.Text;

	using LANBENOR.Core.Protocol;

	/// <summary>
	/// Request with five tags: stUserInfo 0, eListType 1, iDirection 2, sStartId 3, bGetListConf 4;
	/// bGetListConf defaults to false.
	/// </summary>
	public sealed class GetInvestListReq : ProtocolStruct
	{
		UserInfo __stUserInfo;
		public UserInfo stUserInfo
		{
			get { return __stUserInfo; }
			set { __stUserInfo = value; }
		}

		int __eListType = 0;
		public int eListType
		{
			get { return __eListType; }
			set { __eListType = value; }
		}

		int __iDirection = 0;
		public int iDirection
		{
			get { return __iDirection; }
			set { __iDirection = value; }
		}

		string __sStartId = string.Empty;
		public string sStartId
		{
			get { return __sStartId; }
			set { __sStartId = value; }
		}

		bool __bGetListConf = false;
		public bool bGetListConf
		{
			get { return __bGetListConf; }
			set { __bGetListConf = value; }
		}

		public GetInvestListReq()
		{
		}

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _es = new ProtocolEncodeStream(es);
			_es.Write(stUserInfo, 0);
			_es.Write(eListType, 1);
			_es.Write(iDirection, 2);
			_es.Write(sStartId, 3);
			_es.Write(bGetListConf, 4);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			__stUserInfo = _is.Read<UserInfo>(0, false);
			__eListType = _is.Read(eListType, 1, false);
			__iDirection = _is.Read(iDirection, 2, false);
			__sStartId = _is.Read(sStartId, 3, false);
			// The bool is boxed to object for the call and the result is unboxed by a cast back to
			// bool; if Read returned null for tag 4 the cast would throw NullReferenceException,
			// and a non-bool object would throw InvalidCastException, leaving the field unchanged.
			__bGetListConf = (bool)_is.Read((object)bGetListConf, 4, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display<UserInfo>(stUserInfo, "stUserInfo");
			_ds.Display(eListType, "eListType");
			_ds.Display(iDirection, "iDirection");
			_ds.Display(sStartId, "sStartId");
			_ds.Display(bGetListConf, "bGetListConf");
		}
	}

}

namespace LANBENOR.Model
{
	using System.Collections.Generic;
	using System.Text;

	using LANBENOR.Core.Protocol;

	/// <summary>
	/// Response whose tags run from 1 to 5 with nothing at tag 0: vFeedUserBaseInfo 1, mRelation 2,
	/// iStatus 3, sNextStartId 4, vHead 5. mRelation maps long keys to int values.
	/// </summary>
	public sealed class GetInvestListRsp : ProtocolStruct
	{
		List<FeedUserBaseInfo> __vFeedUserBaseInfo;
		public List<FeedUserBaseInfo> vFeedUserBaseInfo
		{
			get { return __vFeedUserBaseInfo; }
			set { __vFeedUserBaseInfo = value; }
		}

		Dictionary<long, int> __mRelation;
		public Dictionary<long, int> mRelation
		{
			get { return __mRelation; }
			set { __mRelation = value; }
		}

		int __iStatus = 0;
		public int iStatus
		{
			get { return __iStatus; }
			set { __iStatus = value; }
		}

		string __sNextStartId = string.Empty;
		public string sNextStartId
		{
			get { return __sNextStartId; }
			set { __sNextStartId = value; }
		}

		List<FeedInvestListHead> __vHead;
		public List<FeedInvestListHead> vHead
		{
			get { return __vHead; }
			set { __vHead = value; }
		}

		public GetInvestListRsp()
		{
		}

		public override void WriteTo(ProtocolEncodeStream es)
		{
			// Writing starts at tag 1, and ReadFrom below starts at tag 1 as well; the two methods
			// must keep using the same numbers for each field.
			ProtocolEncodeStream _es = new ProtocolEncodeStream(es);
			_es.Write(vFeedUserBaseInfo, 1);
			_es.Write(mRelation, 2);
			_es.Write(iStatus, 3);
			_es.Write(sNextStartId, 4);
			_es.Write(vHead, 5);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// Lists and the dictionary go through their setters with the current value passed to
			// Read, while iStatus and sNextStartId are stored into backing fields, in the same tag
			// order as WriteTo.
			vFeedUserBaseInfo = _is.Read(vFeedUserBaseInfo, 1, false);
			mRelation = _is.Read(mRelation, 2, false);
			__iStatus = _is.Read(iStatus, 3, false);
			__sNextStartId = _is.Read(sNextStartId, 4, false);
			vHead = _is.Read(vHead, 5, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(vFeedUserBaseInfo, "vFeedUserBaseInfo");
			_ds.Display(mRelation, "mRelation");
			_ds.Display(iStatus, "iStatus");
			_ds.Display(sNextStartId, "sNextStartId");
			_ds.Display(vHead, "vHead");
		}
	}

}

namespace LANBENOR.Model
{
	using System.Collections.Generic;
	using System.Text;

	using LANBENOR.Core.Protocol;

	/// <summary>
	/// Request holding only a UserInfo at tag 0, the same layout as GetHotSearchReq and
	/// GetHotSecReq.
	/// </summary>
	public sealed class GetInvestRecommendReq : ProtocolStruct
	{
		UserInfo __stUserInfo;
		public UserInfo stUserInfo
		{
			get { return __stUserInfo; }
			set { __stUserInfo = value; }
		}

		public GetInvestRecommendReq()
		{
		}

		public override void WriteTo(ProtocolEncodeStream es)
		{
			new ProtocolEncodeStream(es).Write(stUserInfo, 0);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			__stUserInfo = _is.Read<UserInfo>(0, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			new ProtocolDisplayer(_os, _level).Display<UserInfo>(stUserInfo, "stUserInfo");
		}
	}

}
