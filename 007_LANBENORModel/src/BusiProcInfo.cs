/*
 * Message types for a tagged binary protocol: request and response pairs for list, signal, tag and
 * earnings queries, a service switch, and sets of integer result codes. Each struct derives from
 * ProtocolStruct and has three matching members. WriteTo wraps the given stream in a new
 * ProtocolEncodeStream and writes each field under a fixed numeric tag. ReadFrom pulls the same
 * tags back from a ProtocolDecodeStream and assigns the results, and Display prints the fields in
 * that same order with their names. The tag numbers, not the order of declarations, pair a writer
 * with a reader, so a field's tag has to match on both sides.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	/// <summary>
	/// Its six fields go out under tags 2 through 7, and tags 0 and 1 are not used, so a peer
	/// decoding this message finds iOffset at tag 2 rather than 0.
	/// </summary>
	public sealed class DuoKongListReq : ProtocolStruct
	{
		public DuoKongListReq()
		{
		}
	
		int _iOffset;
		public int iOffset
		{
			get
			{
				return _iOffset;
			}
			set
			{
				_iOffset = value;
			}
		}
	
		int _iWantNum;
		public int iWantNum
		{
			get
			{
				return _iWantNum;
			}
			set
			{
				_iWantNum = value;
			}
		}
	
		DuoKongSortAttr _stSortAttr;
		public DuoKongSortAttr stSortAttr
		{
			get
			{
				return _stSortAttr;
			}
			set
			{
				_stSortAttr = value;
			}
		}
	
		int _iType;
		public int iType
		{
			get
			{
				return _iType;
			}
			set
			{
				_iType = value;
			}
		}
	
		int _iDate;
		public int iDate
		{
			get
			{
				return _iDate;
			}
			set
			{
				_iDate = value;
			}
		}
	
		/// <summary>
		/// Starts at 1 rather than 0, so a request whose caller never sets it still carries 1 under
		/// tag 7.
		/// </summary>
		int _iStockType = 1;
		public int iStockType
		{
			get
			{
				return _iStockType;
			}
			set
			{
				_iStockType = value;
			}
		}
	
		public override void WriteTo(ProtocolEncodeStream es)
		{
			// A fresh encode stream is built over es, and every field goes through it rather than
			// straight to es.
			var _os = new ProtocolEncodeStream(es);
	
			_os.Write(iOffset, 2);
			_os.Write(iWantNum, 3);
			// stSortAttr is never created in this class; it stays null until a caller assigns it
			// or ReadFrom fills it.
			_os.Write(stSortAttr, 4);
			_os.Write(iType, 5);
			_os.Write(iDate, 6);
			_os.Write(iStockType, 7);
		}
	
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// Each Read gets the field's current value with the tag and returns the decoded value,
			// which replaces it; the third argument is false for every read in this file.
			iOffset = _is.Read(iOffset, 2, false);
			iWantNum = _is.Read(iWantNum, 3, false);
			// The nested struct is read through the generic overload, which takes the type and the
			// tag instead of the current value.
			stSortAttr = _is.Read<DuoKongSortAttr>(4, false);
			iType = _is.Read(iType, 5, false);
			iDate = _is.Read(iDate, 6, false);
			iStockType = _is.Read(iStockType, 7, false);
		}
	
		/// <summary>
		/// The caller's StringBuilder and _level are handed to ProtocolDisplayer, and fields are
		/// printed in the same order WriteTo uses, each labelled with its property name.
		/// </summary>
		public override void Display(StringBuilder _os, int _level)
		{
			var _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(iOffset, "iOffset");
			_ds.Display(iWantNum, "iWantNum");
			_ds.Display(stSortAttr, "stSortAttr");
			_ds.Display(iType, "iType");
			_ds.Display(iDate, "iDate");
			_ds.Display(iStockType, "iStockType");
		}
	
	}
	
	/// <summary>
	/// Response with tags starting at 0: the item list, iDate and iTotal. iTotal is its own field,
	/// so nothing here derives it from the list's Count.
	/// </summary>
	public sealed class DuoKongListRsp : ProtocolStruct
	{
		public DuoKongListRsp()
		{
		}
	
		/// <summary>
		/// Null until assigned or read; nothing in this class creates an empty list.
		/// </summary>
		List<DuoKongListItem> _vDuoKongListItem;
		public List<DuoKongListItem> vDuoKongListItem
		{
			get
			{
				return _vDuoKongListItem;
			}
			set
			{
				_vDuoKongListItem = value;
			}
		}
	
		int _iDate;
		public int iDate
		{
			get
			{
				return _iDate;
			}
			set
			{
				_iDate = value;
			}
		}
	
		int _iTotal;
		public int iTotal
		{
			get
			{
				return _iTotal;
			}
			set
			{
				_iTotal = value;
			}
		}
	
		public override void WriteTo(ProtocolEncodeStream es)
		{
			var _os = new ProtocolEncodeStream(es);
	
			_os.Write(vDuoKongListItem, 0);
			_os.Write(iDate, 1);
			_os.Write(iTotal, 2);
		}
	
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			vDuoKongListItem = _is.Read(vDuoKongListItem, 0, false);
			iDate = _is.Read(iDate, 1, false);
			iTotal = _is.Read(iTotal, 2, false);
		}
	
		public override void Display(StringBuilder _os, int _level)
		{
			var _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(vDuoKongListItem, "vDuoKongListItem");
			_ds.Display(iDate, "iDate");
			_ds.Display(iTotal, "iTotal");
		}
	
	}
	
	/// <summary>
	/// Fields are tagged 0 through 5 in declaration order, so inserting a field in the middle means
	/// renumbering every later tag on both ends.
	/// </summary>
	public sealed class DuoKongSigReq : ProtocolStruct
	{
		public DuoKongSigReq()
		{
		}
	
		/// <summary>
		/// Starts as an empty string rather than null, so a request built without a code still has
		/// a string value at tag 0.
		/// </summary>
		string _sSecCode = string.Empty;
		public string sSecCode
		{
			get
			{
				return _sSecCode;
			}
			set
			{
				_sSecCode = value;
			}
		}
	
		int _iType;
		public int iType
		{
			get
			{
				return _iType;
			}
			set
			{
				_iType = value;
			}
		}
	
		int _iWantNum;
		public int iWantNum
		{
			get
			{
				return _iWantNum;
			}
			set
			{
				_iWantNum = value;
			}
		}
	
		int _iOffset;
		public int iOffset
		{
			get
			{
				return _iOffset;
			}
			set
			{
				_iOffset = value;
			}
		}
	
		/// <summary>
		/// iRightType starts at 1 and iKLineType at 4; these numbers go out unchanged unless the
		/// caller overwrites them.
		/// </summary>
		int _iRightType = 1;
		public int iRightType
		{
			get
			{
				return _iRightType;
			}
			set
			{
				_iRightType = value;
			}
		}
	
		int _iKLineType = 4;
		public int iKLineType
		{
			get
			{
				return _iKLineType;
			}
			set
			{
				_iKLineType = value;
			}
		}
	
		public override void WriteTo(ProtocolEncodeStream es)
		{
			var _os = new ProtocolEncodeStream(es);
	
			_os.Write(sSecCode, 0);
			_os.Write(iType, 1);
			_os.Write(iWantNum, 2);
			_os.Write(iOffset, 3);
			_os.Write(iRightType, 4);
			_os.Write(iKLineType, 5);
		}
	
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			sSecCode = _is.Read(sSecCode, 0, false);
			iType = _is.Read(iType, 1, false);
			iWantNum = _is.Read(iWantNum, 2, false);
			iOffset = _is.Read(iOffset, 3, false);
			iRightType = _is.Read(iRightType, 4, false);
			iKLineType = _is.Read(iKLineType, 5, false);
		}
	
		public override void Display(StringBuilder _os, int _level)
		{
			var _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(sSecCode, "sSecCode");
			_ds.Display(iType, "iType");
			_ds.Display(iWantNum, "iWantNum");
			_ds.Display(iOffset, "iOffset");
			_ds.Display(iRightType, "iRightType");
			_ds.Display(iKLineType, "iKLineType");
		}
	
	}
	
	/// <summary>
	/// Its single field, at tag 0, maps an int key to a list of DuoKongTrendSigParam entries, so
	/// one response can hold several lists, each grouped under its own key.
	/// </summary>
	public sealed class DuoKongSigRsp : ProtocolStruct
	{
		public DuoKongSigRsp()
		{
		}
	
		/// <summary>
		/// Null until assigned or read, like the other collections in this file.
		/// </summary>
		Dictionary<int, List<DuoKongTrendSigParam>> _mTrendSigParam;
		public Dictionary<int, List<DuoKongTrendSigParam>> mTrendSigParam
		{
			get
			{
				return _mTrendSigParam;
			}
			set
			{
				_mTrendSigParam = value;
			}
		}
	
		public override void WriteTo(ProtocolEncodeStream es)
		{
			var _os = new ProtocolEncodeStream(es);
	
			_os.Write(mTrendSigParam, 0);
		}
	
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			mTrendSigParam = _is.Read(mTrendSigParam, 0, false);
		}
	
		public override void Display(StringBuilder _os, int _level)
		{
			var _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(mTrendSigParam, "mTrendSigParam");
		}
	
	}
	
	/// <summary>
	/// Two-int struct that travels inside DuoKongListReq under tag 4; inside that slot its own
	/// fields use tags 0 and 1.
	/// </summary>
	public sealed class DuoKongSortAttr : ProtocolStruct
	{
		public DuoKongSortAttr()
		{
		}
	
		int _iSortField;
		public int iSortField
		{
			get
			{
				return _iSortField;
			}
			set
			{
				_iSortField = value;
			}
		}
	
		int _iSortType;
		public int iSortType
		{
			get
			{
				return _iSortType;
			}
			set
			{
				_iSortType = value;
			}
		}
	
		public override void WriteTo(ProtocolEncodeStream es)
		{
			var _os = new ProtocolEncodeStream(es);
	
			_os.Write(iSortField, 0);
			_os.Write(iSortType, 1);
		}
	
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			iSortField = _is.Read(iSortField, 0, false);
			iSortType = _is.Read(iSortType, 1, false);
		}
	
		public override void Display(StringBuilder _os, int _level)
		{
			var _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(iSortField, "iSortField");
			_ds.Display(iSortType, "iSortType");
		}
	
	}
	
	/// <summary>
	/// iType starts at 1, and vSecCode, the list of codes at tag 1, stays null until a caller
	/// assigns it.
	/// </summary>
	public sealed class DuoKongTagInfoReq : ProtocolStruct
	{
		public DuoKongTagInfoReq()
		{
		}
	
		int _iType = 1;
		public int iType
		{
			get
			{
				return _iType;
			}
			set
			{
				_iType = value;
			}
		}
	
		List<string> _vSecCode;
		public List<string> vSecCode
		{
			get
			{
				return _vSecCode;
			}
			set
			{
				_vSecCode = value;
			}
		}
	
		public override void WriteTo(ProtocolEncodeStream es)
		{
			var _os = new ProtocolEncodeStream(es);
	
			_os.Write(iType, 0);
			_os.Write(vSecCode, 1);
		}
	
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			iType = _is.Read(iType, 0, false);
			vSecCode = _is.Read(vSecCode, 1, false);
		}
	
		public override void Display(StringBuilder _os, int _level)
		{
			var _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(iType, "iType");
			_ds.Display(vSecCode, "vSecCode");
		}
	
	}
	
	/// <summary>
	/// Maps string keys to BullBearSecTag values at tag 0; the code does not check these keys
	/// against the codes sent in DuoKongTagInfoReq.
	/// </summary>
	public sealed class DuoKongTagInfoRsp : ProtocolStruct
	{
		public DuoKongTagInfoRsp()
		{
		}
	
		Dictionary<string, BullBearSecTag> _mDuoKongSecTag;
		public Dictionary<string, BullBearSecTag> mDuoKongSecTag
		{
			get
			{
				return _mDuoKongSecTag;
			}
			set
			{
				_mDuoKongSecTag = value;
			}
		}
	
		public override void WriteTo(ProtocolEncodeStream es)
		{
			var _os = new ProtocolEncodeStream(es);
	
			_os.Write(mDuoKongSecTag, 0);
		}
	
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			mDuoKongSecTag = _is.Read(mDuoKongSecTag, 0, false);
		}
	
		public override void Display(StringBuilder _os, int _level)
		{
			var _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(mDuoKongSecTag, "mDuoKongSecTag");
		}
	
	}
	
	/// <summary>
	/// Only iDate, mSigParam and lTime are written, read and displayed, under tags 0 to 2.
	/// sSecCode, sSecName, iType and fProfitRatio are not part of the encoded form and do not come
	/// through a WriteTo and ReadFrom round trip.
	/// </summary>
	public sealed class DuoKongTrendSigParam : ProtocolStruct, ISignalProperty
	{
		public DuoKongTrendSigParam()
		{
		}
	
		readonly string _sSecCode;
		public string sSecCode
		{
			get
			{
				return _sSecCode;
			}
		}
	
		readonly string _sSecName;
		public string sSecName
		{
			get
			{
				return _sSecName;
			}
		}
	
		int _iType;
		public int iType
		{
			get
			{
				return _iType;
			}
			set
			{
				_iType = value;
			}
		}
	
		readonly float _fProfitRatio;
		public float fProfitRatio
		{
			get
			{
				return _fProfitRatio;
			}
		}
	
		int _iDate;
		public int iDate
		{
			get
			{
				return _iDate;
			}
			set
			{
				_iDate = value;
			}
		}
	
		/// <summary>
		/// Named double values travel in one map, so adding another named value changes no tag.
		/// </summary>
		Dictionary<string, double> _mSigParam;
		public Dictionary<string, double> mSigParam
		{
			get
			{
				return _mSigParam;
			}
			set
			{
				_mSigParam = value;
			}
		}
	
		long _lTime;
		public long lTime
		{
			get
			{
				return _lTime;
			}
			set
			{
				_lTime = value;
			}
		}
	
		public override void WriteTo(ProtocolEncodeStream es)
		{
			var _os = new ProtocolEncodeStream(es);
	
			_os.Write(iDate, 0);
			_os.Write(mSigParam, 1);
			_os.Write(lTime, 2);
		}
	
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			iDate = _is.Read(iDate, 0, false);
			mSigParam = _is.Read(mSigParam, 1, false);
			lTime = _is.Read(lTime, 2, false);
		}
	
		public override void Display(StringBuilder _os, int _level)
		{
			var _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(iDate, "iDate");
			_ds.Display(mSigParam, "mSigParam");
			_ds.Display(lTime, "lTime");
		}
	
	}
	
	/// <summary>
	/// Several constants share one value: 1000 to 1006 recur among the unprefixed names and the
	/// E_NR_, E_RT_AC_ and E_TP_ names. A received number therefore maps back to a single constant
	/// only when it is known which set it comes from, and a C# switch that mixes two equal
	/// constants from different sets fails to compile with duplicate case labels.
	/// </summary>
	public class E_CHANNEL_NOT_FOUND_CONST
	{
	    public const int E_CHANNEL_NOT_FOUND = 1006;
	}
	
	public class E_CONFIG_ERROR_CONST
	{
	    public const int E_CONFIG_ERROR = 1005;
	}
	
	public class E_EXCEPTION_CONST
	{
	    public const int E_EXCEPTION = 1003;
	}
	
	public class E_NO_UPGRADE_INFO_CONST
	{
	    public const int E_NO_UPGRADE_INFO = 1002;
	}
	
	public class E_NR_EXCEPTION_CONST
	{
	    public const int E_NR_EXCEPTION = 1000;
	}
	
	public class E_NR_GET_INFO_ERROR_CONST
	{
	    public const int E_NR_GET_INFO_ERROR = 1002;
	}
	
	public class E_NR_GET_NEWS_SOURCE_ERROR_CONST
	{
	    public const int E_NR_GET_NEWS_SOURCE_ERROR = 1002;
	}
	
	public class E_NR_NEWS_PAGE_ERROR_CONST
	{
	    public const int E_NR_NEWS_PAGE_ERROR = 1006;
	}
	
	public class E_NR_NEWS_SEC_TYPE_ERROR_CONST
	{
	    public const int E_NR_NEWS_SEC_TYPE_ERROR = 1005;
	}
	
	public class E_NR_NEWS_TYPE_ERROR_CONST
	{
	    public const int E_NR_NEWS_TYPE_ERROR = 1003;
	}
	
	public class E_NR_PARAM_ERROR_CONST
	{
	    public const int E_NR_PARAM_ERROR = 1004;
	}
	
	/// <summary>
	/// Each of the E_NR_, E_RT_AC_ and E_TP_ sets has its own success constant, and all three equal
	/// 0.
	/// </summary>
	public class E_NR_SUCC_CONST
	{
	    public const int E_NR_SUCC = 0;
	}
	
	public class E_NR_TIMELINE_ID_ERROR_CONST
	{
	    public const int E_NR_TIMELINE_ID_ERROR = 1001;
	}
	
	public class E_NR_TIMEOUT_CONST
	{
	    public const int E_NR_TIMEOUT = 1003;
	}
	
	public class E_PACKAGE_NO_FOUND_CONST
	{
	    public const int E_PACKAGE_NO_FOUND = 1001;
	}
	
	public class E_PARSE_DUA_ERROR_CONST
	{
	    public const int E_PARSE_DUA_ERROR = 1000;
	}
	
	/// <summary>
	/// 5002 is the only value among these constants outside 0 and 1000 to 1006.
	/// </summary>
	public class E_RT_AC_INNER_EXCEPTION_CONST
	{
	    public const int E_RT_AC_INNER_EXCEPTION = 5002;
	}
	
	public class E_RT_AC_PARAM_ERROR_CONST
	{
	    public const int E_RT_AC_PARAM_ERROR = 1000;
	}
	
	public class E_RT_AC_SHARE_TYPE_ERROR_CONST
	{
	    public const int E_RT_AC_SHARE_TYPE_ERROR = 1001;
	}
	
	public class E_RT_AC_SUCC_CONST
	{
	    public const int E_RT_AC_SUCC = 0;
	}
	
	public class E_TOO_FREQUNET_CONST
	{
	    public const int E_TOO_FREQUNET = 1004;
	}
	
	public class E_TP_EXCEPTION_CONST
	{
	    public const int E_TP_EXCEPTION = 1001;
	}
	
	public class E_TP_PROCESS_ERROR_CONST
	{
	    public const int E_TP_PROCESS_ERROR = 1000;
	}
	
	public class E_TP_SUCC_CONST
	{
	    public const int E_TP_SUCC = 0;
	}

	/// <summary>
	/// Query made of an int trading date at tag 0 and a strategy id string at tag 1; the string
	/// starts empty rather than null.
	/// </summary>
	public sealed class EarningsInfoReq : ProtocolStruct
	{
		public EarningsInfoReq()
		{
		}
	
		int _iTradingDate;
		public int iTradingDate
		{
			get
			{
				return _iTradingDate;
			}
			set
			{
				_iTradingDate = value;
			}
		}
	
		string _sStrategyId = string.Empty;
		public string sStrategyId
		{
			get
			{
				return _sStrategyId;
			}
			set
			{
				_sStrategyId = value;
			}
		}
	
		public override void WriteTo(ProtocolEncodeStream es)
		{
			var _os = new ProtocolEncodeStream(es);
	
			_os.Write(iTradingDate, 0);
			_os.Write(sStrategyId, 1);
		}
	
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			iTradingDate = _is.Read(iTradingDate, 0, false);
			sStrategyId = _is.Read(sStrategyId, 1, false);
		}
	
		public override void Display(StringBuilder _os, int _level)
		{
			var _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(iTradingDate, "iTradingDate");
			_ds.Display(sStrategyId, "sStrategyId");
		}
	
	}
	
	/// <summary>
	/// Repeats iTradingDate and sStrategyId under the same tags 0 and 1 as EarningsInfoReq, then
	/// adds the name, a string-to-double map and two DateEarnings lists at tags 2 to 5.
	/// </summary>
	public sealed class EarningsInfoRsp : ProtocolStruct
	{
		public EarningsInfoRsp()
		{
		}
	
		int _iTradingDate;
		public int iTradingDate
		{
			get
			{
				return _iTradingDate;
			}
			set
			{
				_iTradingDate = value;
			}
		}
	
		string _sStrategyId = string.Empty;
		public string sStrategyId
		{
			get
			{
				return _sStrategyId;
			}
			set
			{
				_sStrategyId = value;
			}
		}
	
		string _sStrategyName = string.Empty;
		public string sStrategyName
		{
			get
			{
				return _sStrategyName;
			}
			set
			{
				_sStrategyName = value;
			}
		}
	
		Dictionary<string, double> _mpEarningPeriod;
		public Dictionary<string, double> mpEarningPeriod
		{
			get
			{
				return _mpEarningPeriod;
			}
			set
			{
				_mpEarningPeriod = value;
			}
		}
	
		List<DateEarnings> _vEarnings;
		public List<DateEarnings> vEarnings
		{
			get
			{
				return _vEarnings;
			}
			set
			{
				_vEarnings = value;
			}
		}
	
		/// <summary>
		/// Has the same element type as vEarnings, so only the tag, 5 against 4, tells a reader
		/// which list it is decoding.
		/// </summary>
		List<DateEarnings> _vBenchEarnings;
		public List<DateEarnings> vBenchEarnings
		{
			get
			{
				return _vBenchEarnings;
			}
			set
			{
				_vBenchEarnings = value;
			}
		}
	
		public override void WriteTo(ProtocolEncodeStream es)
		{
			var _os = new ProtocolEncodeStream(es);
	
			_os.Write(iTradingDate, 0);
			_os.Write(sStrategyId, 1);
			_os.Write(sStrategyName, 2);
			_os.Write(mpEarningPeriod, 3);
			_os.Write(vEarnings, 4);
			_os.Write(vBenchEarnings, 5);
		}
	
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			iTradingDate = _is.Read(iTradingDate, 0, false);
			sStrategyId = _is.Read(sStrategyId, 1, false);
			sStrategyName = _is.Read(sStrategyName, 2, false);
			mpEarningPeriod = _is.Read(mpEarningPeriod, 3, false);
			vEarnings = _is.Read(vEarnings, 4, false);
			vBenchEarnings = _is.Read(vBenchEarnings, 5, false);
		}
	
		public override void Display(StringBuilder _os, int _level)
		{
			var _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(iTradingDate, "iTradingDate");
			_ds.Display(sStrategyId, "sStrategyId");
			_ds.Display(sStrategyName, "sStrategyName");
			_ds.Display(mpEarningPeriod, "mpEarningPeriod");
			_ds.Display(vEarnings, "vEarnings");
			_ds.Display(vBenchEarnings, "vBenchEarnings");
		}
	
	}

	/// <summary>
	/// One int at tag 0 that starts at 1, so a newly built instance encodes 1 unless iSwitch is
	/// changed first.
	/// </summary>
	public sealed class EnableServiceSwitch : ProtocolStruct
	{
		public EnableServiceSwitch()
		{
		}
	
		int _iSwitch = 1;
		public int iSwitch
		{
			get
			{
				return _iSwitch;
			}
			set
			{
				_iSwitch = value;
			}
		}
	
		public override void WriteTo(ProtocolEncodeStream es)
		{
			var _os = new ProtocolEncodeStream(es);
	
			_os.Write(iSwitch, 0);
		}
	
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			iSwitch = _is.Read(iSwitch, 0, false);
		}
	
		public override void Display(StringBuilder _os, int _level)
		{
			var _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(iSwitch, "iSwitch");
		}
	
	}
}
