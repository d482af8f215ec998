/*
 * Defines paired request and response message types whose only job is to move their fields into
 * and out of a tagged protocol stream and to print them. Each class keeps its data in properties
 * backed by private fields with starting values. Each class implements three ProtocolStruct
 * overrides that walk the same fields in the same order: WriteTo sends each field under a numeric
 * tag, ReadFrom takes each field back by that tag and assigns it, and Display appends each field
 * under a literal name. The tag number is the only link between an encoded value and the property
 * it lands in, so a class's WriteTo and ReadFrom must stay in step. No state is shared between
 * classes, and the only ordering is to set properties before WriteTo and to read them after
 * ReadFrom.
 */
using System.Xml.Serialization;
using LANBENOR.Utility;
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;
namespace LANBENOR.Model
{
	/// <summary>
	/// 获取行情分析列表请求结构
	/// </summary>
	public sealed  class GetMarketAnalysisListReq : ProtocolStruct 
	{
		/// <summary>
		/// The body is empty on purpose: every field gets its starting value from its own
		/// initializer, so a fresh instance holds empty strings and zeros for its text and number
		/// fields.
		/// </summary>
		public GetMarketAnalysisListReq()
		{
		}

		/// <summary>
		/// Holds default(UserInfo) until assigned; WriteTo hands whatever is stored here to tag 0
		/// without checking it.
		/// </summary>
		private UserInfo __stUserInfo = default(UserInfo);
		public UserInfo stUserInfo
		{
			get{ return __stUserInfo; }
			set{ __stUserInfo = value; }
		}

		private AccountTicket __stAccountTicket = default(AccountTicket);
		public AccountTicket stAccountTicket
		{
			get{ return __stAccountTicket; }
			set{ __stAccountTicket = value; }
		}

		private string __sCircleId = string.Empty;
		public string sCircleId
		{
			get{ return __sCircleId; }
			set{ __sCircleId = value; }
		}

		private string __sPoolId = string.Empty;
		public string sPoolId
		{
			get{ return __sPoolId; }
			set{ __sPoolId = value; }
		}

		/// <summary>
		/// Travels at tag 4 next to sStartId at tag 5. Nothing here limits the value, so any int
		/// set by the caller is written unchanged.
		/// </summary>
		private int __iDirection = 0;
		public int iDirection
		{
			get{ return __iDirection; }
			set{ __iDirection = value; }
		}

		private string __sStartId = string.Empty;
		public string sStartId
		{
			get{ return __sStartId; }
			set{ __sStartId = value; }
		}

		#region ProtocolStruct members


		/// <summary>
		/// Writes all six fields at tags 0 to 5 in declaration order, through a
		/// ProtocolEncodeStream built from es rather than through es itself. ReadFrom must use the
		/// same numbers; for example, iDirection is tag 4 in both methods, and renumbering only one
		/// side would put that value into a different property.
		/// </summary>
		public override void WriteTo(ProtocolEncodeStream es) 
		{
			ProtocolEncodeStream _os =  new ProtocolEncodeStream(es); 
			_os.Write(stUserInfo, 0);
			_os.Write(stAccountTicket, 1);
			_os.Write(sCircleId, 2);
			_os.Write(sPoolId, 3);
			_os.Write(iDirection, 4);
			_os.Write(sStartId, 5);
		}

		/// <summary>
		/// Rebuilds each property from its tag and assigns the returned value back. For the string
		/// and int fields, the current value is passed in as well. The nested UserInfo and
		/// AccountTicket are read by type and tag alone.
		/// </summary>
		public override void ReadFrom(ProtocolDecodeStream _is) 
		{
			stUserInfo = _is.Read<UserInfo>(0,false);
			stAccountTicket = _is.Read<AccountTicket>(1,false);
			sCircleId = _is.Read(sCircleId,2,false);
			sPoolId = _is.Read(sPoolId,3,false);
			iDirection = _is.Read(iDirection,4,false);
			sStartId = _is.Read(sStartId,5,false);
		}

		/// <summary>
		/// Appends every field in the same order as WriteTo, labelled by a literal string. Renaming
		/// a property therefore leaves its label in the output unchanged until the string is edited
		/// too.
		/// </summary>
		public override void Display(System.Text.StringBuilder _os, int _level) 
		{
			ProtocolDisplayer _ds =  new ProtocolDisplayer(_os, _level); 
			_ds.Display(stUserInfo, "stUserInfo");
			_ds.Display(stAccountTicket, "stAccountTicket");
			_ds.Display(sCircleId, "sCircleId");
			_ds.Display(sPoolId, "sPoolId");
			_ds.Display(iDirection, "iDirection");
			_ds.Display(sStartId, "sStartId");
		}
		#endregion
	}

	/// <summary>
	/// 获取行情分析列表响应结构
	/// </summary>
	public sealed  class GetMarketAnalysisListRsp : ProtocolStruct 
	{
		public GetMarketAnalysisListRsp()
		{
		}

		/// <summary>
		/// default(List&lt;MarketAnalysis&gt;) is null, so vItem stays null, not an empty list,
		/// until it is assigned or ReadFrom fills it.
		/// </summary>
		private List<MarketAnalysis> __vItem = default(List<MarketAnalysis>);
		public List<MarketAnalysis> vItem
		{
			get{ return __vItem; }
			set{ __vItem = value; }
		}

		private int __iStatus = 0;
		public int iStatus
		{
			get{ return __iStatus; }
			set{ __iStatus = value; }
		}

		/// <summary>
		/// Sent at tag 2, separately from vItem. Nothing in this class ties it to vItem.Count, so
		/// the two can differ.
		/// </summary>
		private int __iTotal = 0;
		public int iTotal
		{
			get{ return __iTotal; }
			set{ __iTotal = value; }
		}

		#region ProtocolStruct members


		public override void WriteTo(ProtocolEncodeStream es) 
		{
			ProtocolEncodeStream _os =  new ProtocolEncodeStream(es); 
			// The list goes out at tag 0 with its element type stated, followed by iStatus at 1
			// and iTotal at 2.
			_os.Write<MarketAnalysis>(vItem, 0);
			_os.Write(iStatus, 1);
			_os.Write(iTotal, 2);
		}

		public override void ReadFrom(ProtocolDecodeStream _is) 
		{
			// The current vItem, which may still be null, is handed to Read with tag 0, and the
			// result replaces it.
			vItem = _is.Read<MarketAnalysis>(vItem,0,false);
			iStatus = _is.Read(iStatus,1,false);
			iTotal = _is.Read(iTotal,2,false);
		}

		public override void Display(System.Text.StringBuilder _os, int _level) 
		{
			ProtocolDisplayer _ds =  new ProtocolDisplayer(_os, _level); 
			// The generic overload is used for the list, just as in WriteTo and ReadFrom, so the
			// displayer is given the element type.
			_ds.Display<MarketAnalysis>(vItem, "vItem");
			_ds.Display(iStatus, "iStatus");
			_ds.Display(iTotal, "iTotal");
		}
		#endregion
	}

	/// <summary>
	/// 获取会员费项目列表
	/// </summary>
	public sealed  class GetMemberFeeListReq : ProtocolStruct 
	{
		public GetMemberFeeListReq()
		{
		}

		private UserInfo __stUserInfo = default(UserInfo);
		public UserInfo stUserInfo
		{
			get{ return __stUserInfo; }
			set{ __stUserInfo = value; }
		}

		/// <summary>
		/// Written at tag 1 between stUserInfo and iPayChannel. Like the other ints in this request
		/// it starts at 0.
		/// </summary>
		private int __iSubjectType = 0;
		public int iSubjectType
		{
			get{ return __iSubjectType; }
			set{ __iSubjectType = value; }
		}

		private int __iPayChannel = 0;
		public int iPayChannel
		{
			get{ return __iPayChannel; }
			set{ __iPayChannel = value; }
		}

		#region ProtocolStruct members


		/// <summary>
		/// Three fields at tags 0 to 2: the nested user object, then two ints. ReadFrom reads back
		/// the same three numbers.
		/// </summary>
		public override void WriteTo(ProtocolEncodeStream es) 
		{
			ProtocolEncodeStream _os =  new ProtocolEncodeStream(es); 
			_os.Write(stUserInfo, 0);
			_os.Write(iSubjectType, 1);
			_os.Write(iPayChannel, 2);
		}

		/// <summary>
		/// The nested stUserInfo is read by type and tag only. The two ints pass their current
		/// values to Read along with their tags.
		/// </summary>
		public override void ReadFrom(ProtocolDecodeStream _is) 
		{
			stUserInfo = _is.Read<UserInfo>(0,false);
			iSubjectType = _is.Read(iSubjectType,1,false);
			iPayChannel = _is.Read(iPayChannel,2,false);
		}

		public override void Display(System.Text.StringBuilder _os, int _level) 
		{
			ProtocolDisplayer _ds =  new ProtocolDisplayer(_os, _level); 
			_ds.Display(stUserInfo, "stUserInfo");
			_ds.Display(iSubjectType, "iSubjectType");
			_ds.Display(iPayChannel, "iPayChannel");
		}
		#endregion
	}

	/// <summary>
	/// 获取会员费项目列表
	/// </summary>
	public sealed  class GetMemberFeeListRsp : ProtocolStruct 
	{
		public GetMemberFeeListRsp()
		{
		}

		/// <summary>
		/// Null by default, like the other list fields in this file. This is the response's only
		/// field, at tag 0.
		/// </summary>
		private List<DtMemberFeeItem> __vItem = default(List<DtMemberFeeItem>);
		public List<DtMemberFeeItem> vItem
		{
			get{ return __vItem; }
			set{ __vItem = value; }
		}

		#region ProtocolStruct members


		/// <summary>
		/// The entire response is the one list at tag 0.
		/// </summary>
		public override void WriteTo(ProtocolEncodeStream es) 
		{
			ProtocolEncodeStream _os =  new ProtocolEncodeStream(es); 
			_os.Write<DtMemberFeeItem>(vItem, 0);
		}

		public override void ReadFrom(ProtocolDecodeStream _is) 
		{
			// Whatever vItem holds before decoding, possibly null, is passed in, and the value
			// Read returns is stored.
			vItem = _is.Read<DtMemberFeeItem>(vItem,0,false);
		}

		public override void Display(System.Text.StringBuilder _os, int _level) 
		{
			ProtocolDisplayer _ds =  new ProtocolDisplayer(_os, _level); 
			_ds.Display<DtMemberFeeItem>(vItem, "vItem");
		}
		#endregion
	}

	/// <summary>
	/// 获取模块版本请求
	/// </summary>
	public sealed  class GetModuleVersionReq : ProtocolStruct 
	{
		public GetModuleVersionReq()
		{
		}

		/// <summary>
		/// The request's only field, a single int at tag 0, starting at 0.
		/// </summary>
		private int __iSeq = 0;
		public int iSeq
		{
			get{ return __iSeq; }
			set{ __iSeq = value; }
		}

		#region ProtocolStruct members


		public override void WriteTo(ProtocolEncodeStream es) 
		{
			ProtocolEncodeStream _os =  new ProtocolEncodeStream(es); 
			_os.Write(iSeq, 0);
		}

		public override void ReadFrom(ProtocolDecodeStream _is) 
		{
			iSeq = _is.Read(iSeq,0,false);
		}

		public override void Display(System.Text.StringBuilder _os, int _level) 
		{
			ProtocolDisplayer _ds =  new ProtocolDisplayer(_os, _level); 
			_ds.Display(iSeq, "iSeq");
		}
		#endregion
	}

	/// <summary>
	/// 获取模块版本响应
	/// </summary>
	public sealed  class GetModuleVersionRsp : ProtocolStruct 
	{
		public GetModuleVersionRsp()
		{
		}

		/// <summary>
		/// Sent at tag 0, ahead of the message text and the version object. It starts at 0 before
		/// anything is decoded.
		/// </summary>
		private int __iRetCode = 0;
		public int iRetCode
		{
			get{ return __iRetCode; }
			set{ __iRetCode = value; }
		}

		private string __sRetMsg = string.Empty;
		public string sRetMsg
		{
			get{ return __sRetMsg; }
			set{ __sRetMsg = value; }
		}

		/// <summary>
		/// Starts as default(CurrentModuleVersion). ReadFrom replaces it with what
		/// Read&lt;CurrentModuleVersion&gt; returns for tag 2.
		/// </summary>
		private CurrentModuleVersion __stModuleVersion = default(CurrentModuleVersion);
		public CurrentModuleVersion stModuleVersion
		{
			get{ return __stModuleVersion; }
			set{ __stModuleVersion = value; }
		}

		#region ProtocolStruct members


		/// <summary>
		/// The order is int, string, nested object at tags 0, 1 and 2, and it matches ReadFrom line
		/// for line.
		/// </summary>
		public override void WriteTo(ProtocolEncodeStream es) 
		{
			ProtocolEncodeStream _os =  new ProtocolEncodeStream(es); 
			_os.Write(iRetCode, 0);
			_os.Write(sRetMsg, 1);
			_os.Write(stModuleVersion, 2);
		}

		/// <summary>
		/// Unlike the int and string fields, the nested version object is read without passing its
		/// current value.
		/// </summary>
		public override void ReadFrom(ProtocolDecodeStream _is) 
		{
			iRetCode = _is.Read(iRetCode,0,false);
			sRetMsg = _is.Read(sRetMsg,1,false);
			stModuleVersion = _is.Read<CurrentModuleVersion>(2,false);
		}

		public override void Display(System.Text.StringBuilder _os, int _level) 
		{
			ProtocolDisplayer _ds =  new ProtocolDisplayer(_os, _level); 
			_ds.Display(iRetCode, "iRetCode");
			_ds.Display(sRetMsg, "sRetMsg");
			_ds.Display(stModuleVersion, "stModuleVersion");
		}
		#endregion
	}

	/// <summary>
	/// 获取消息列表分页请求结构
	/// </summary>
	public sealed  class GetMsgListByPageReq : ProtocolStruct 
	{
		public GetMsgListByPageReq()
		{
		}

		private UserInfo __stUserInfo = default(UserInfo);
		public UserInfo stUserInfo
		{
			get{ return __stUserInfo; }
			set{ __stUserInfo = value; }
		}

		private AccountTicket __stAccountTicket = default(AccountTicket);
		public AccountTicket stAccountTicket
		{
			get{ return __stAccountTicket; }
			set{ __stAccountTicket = value; }
		}

		private string __sRoomId = string.Empty;
		public string sRoomId
		{
			get{ return __sRoomId; }
			set{ __sRoomId = value; }
		}

		private int __iMsgType = 0;
		public int iMsgType
		{
			get{ return __iMsgType; }
			set{ __iMsgType = value; }
		}

		private string __sLiveDay = string.Empty;
		public string sLiveDay
		{
			get{ return __sLiveDay; }
			set{ __sLiveDay = value; }
		}

		/// <summary>
		/// Starts at 10, and iCurrPage starts at 1; every other int field in this file starts at 0.
		/// An instance sent without setting these two still writes 10 and 1.
		/// </summary>
		private int __iPageSize = 10;
		public int iPageSize
		{
			get{ return __iPageSize; }
			set{ __iPageSize = value; }
		}

		/// <summary>
		/// Because of this initializer, an untouched instance writes 1 at tag 6, not 0.
		/// </summary>
		private int __iCurrPage = 1;
		public int iCurrPage
		{
			get{ return __iCurrPage; }
			set{ __iCurrPage = value; }
		}

		#region ProtocolStruct members


		/// <summary>
		/// Tags 0 to 4 carry the same fields as GetMsgListReq. From tag 5 on, the two classes
		/// differ: here iPageSize is at 5 and iCurrPage at 6, where GetMsgListReq has iDirection
		/// and sStartId. Tag 5 is an int in both, so decoding one class as the other would quietly
		/// put a page size into a direction.
		/// </summary>
		public override void WriteTo(ProtocolEncodeStream es) 
		{
			ProtocolEncodeStream _os =  new ProtocolEncodeStream(es); 
			_os.Write(stUserInfo, 0);
			_os.Write(stAccountTicket, 1);
			_os.Write(sRoomId, 2);
			_os.Write(iMsgType, 3);
			_os.Write(sLiveDay, 4);
			_os.Write(iPageSize, 5);
			_os.Write(iCurrPage, 6);
		}

		/// <summary>
		/// Reads tags 0 to 6 in the same order WriteTo writes them. iPageSize and iCurrPage pass
		/// their current values, 10 and 1 on a fresh instance, into Read.
		/// </summary>
		public override void ReadFrom(ProtocolDecodeStream _is) 
		{
			stUserInfo = _is.Read<UserInfo>(0,false);
			stAccountTicket = _is.Read<AccountTicket>(1,false);
			sRoomId = _is.Read(sRoomId,2,false);
			iMsgType = _is.Read(iMsgType,3,false);
			sLiveDay = _is.Read(sLiveDay,4,false);
			iPageSize = _is.Read(iPageSize,5,false);
			iCurrPage = _is.Read(iCurrPage,6,false);
		}

		/// <summary>
		/// Prints all seven fields in wire order, including the two paging ints after the shared
		/// ones.
		/// </summary>
		public override void Display(System.Text.StringBuilder _os, int _level) 
		{
			ProtocolDisplayer _ds =  new ProtocolDisplayer(_os, _level); 
			_ds.Display(stUserInfo, "stUserInfo");
			_ds.Display(stAccountTicket, "stAccountTicket");
			_ds.Display(sRoomId, "sRoomId");
			_ds.Display(iMsgType, "iMsgType");
			_ds.Display(sLiveDay, "sLiveDay");
			_ds.Display(iPageSize, "iPageSize");
			_ds.Display(iCurrPage, "iCurrPage");
		}
		#endregion
	}

	/// <summary>
	/// 获取消息列表请求结构
	/// </summary>
	public sealed  class GetMsgListReq : ProtocolStruct 
	{
		public GetMsgListReq()
		{
		}

		private UserInfo __stUserInfo = default(UserInfo);
		public UserInfo stUserInfo
		{
			get{ return __stUserInfo; }
			set{ __stUserInfo = value; }
		}

		private AccountTicket __stAccountTicket = default(AccountTicket);
		public AccountTicket stAccountTicket
		{
			get{ return __stAccountTicket; }
			set{ __stAccountTicket = value; }
		}

		private string __sRoomId = string.Empty;
		public string sRoomId
		{
			get{ return __sRoomId; }
			set{ __sRoomId = value; }
		}

		private int __iMsgType = 0;
		public int iMsgType
		{
			get{ return __iMsgType; }
			set{ __iMsgType = value; }
		}

		private string __sLiveDay = string.Empty;
		public string sLiveDay
		{
			get{ return __sLiveDay; }
			set{ __sLiveDay = value; }
		}

		private int __iDirection = 0;
		public int iDirection
		{
			get{ return __iDirection; }
			set{ __iDirection = value; }
		}

		private string __sStartId = string.Empty;
		public string sStartId
		{
			get{ return __sStartId; }
			set{ __sStartId = value; }
		}

		/// <summary>
		/// This field at tag 7 is the only one past the layout this class shares with
		/// GetMarketAnalysisListReq's cursor pair. It starts at 0.
		/// </summary>
		private int __iFilterType = 0;
		public int iFilterType
		{
			get{ return __iFilterType; }
			set{ __iFilterType = value; }
		}

		#region ProtocolStruct members


		/// <summary>
		/// Eight fields at tags 0 to 7. Tags 5 and 6 hold iDirection and sStartId, and tag 7 holds
		/// iFilterType.
		/// </summary>
		public override void WriteTo(ProtocolEncodeStream es) 
		{
			ProtocolEncodeStream _os =  new ProtocolEncodeStream(es); 
			_os.Write(stUserInfo, 0);
			_os.Write(stAccountTicket, 1);
			_os.Write(sRoomId, 2);
			_os.Write(iMsgType, 3);
			_os.Write(sLiveDay, 4);
			_os.Write(iDirection, 5);
			_os.Write(sStartId, 6);
			_os.Write(iFilterType, 7);
		}

		/// <summary>
		/// Each assignment uses the same tag as its Write call in WriteTo. Moving a field means
		/// changing both methods together.
		/// </summary>
		public override void ReadFrom(ProtocolDecodeStream _is) 
		{
			stUserInfo = _is.Read<UserInfo>(0,false);
			stAccountTicket = _is.Read<AccountTicket>(1,false);
			sRoomId = _is.Read(sRoomId,2,false);
			iMsgType = _is.Read(iMsgType,3,false);
			sLiveDay = _is.Read(sLiveDay,4,false);
			iDirection = _is.Read(iDirection,5,false);
			sStartId = _is.Read(sStartId,6,false);
			iFilterType = _is.Read(iFilterType,7,false);
		}

		/// <summary>
		/// Labels are literal strings in WriteTo order, so the output lists iFilterType last.
		/// </summary>
		public override void Display(System.Text.StringBuilder _os, int _level) 
		{
			ProtocolDisplayer _ds =  new ProtocolDisplayer(_os, _level); 
			_ds.Display(stUserInfo, "stUserInfo");
			_ds.Display(stAccountTicket, "stAccountTicket");
			_ds.Display(sRoomId, "sRoomId");
			_ds.Display(iMsgType, "iMsgType");
			_ds.Display(sLiveDay, "sLiveDay");
			_ds.Display(iDirection, "iDirection");
			_ds.Display(sStartId, "sStartId");
			_ds.Display(iFilterType, "iFilterType");
		}
		#endregion
	}

	/// <summary>
	/// 获取消息列表响应结构
	/// </summary>
	public sealed  class GetMsgListRsp : ProtocolStruct 
	{
		public GetMsgListRsp()
		{
		}

		/// <summary>
		/// Null until assigned or decoded. It is the first of three fields, with iStatus and iTotal
		/// after it.
		/// </summary>
		private List<LiveMsg> __vItem = default(List<LiveMsg>);
		public List<LiveMsg> vItem
		{
			get{ return __vItem; }
			set{ __vItem = value; }
		}

		private int __iStatus = 0;
		public int iStatus
		{
			get{ return __iStatus; }
			set{ __iStatus = value; }
		}

		private int __iTotal = 0;
		public int iTotal
		{
			get{ return __iTotal; }
			set{ __iTotal = value; }
		}

		#region ProtocolStruct members


		/// <summary>
		/// Same layout as GetMarketAnalysisListRsp: the list at 0, iStatus at 1, iTotal at 2. Only
		/// the element type differs.
		/// </summary>
		public override void WriteTo(ProtocolEncodeStream es) 
		{
			ProtocolEncodeStream _os =  new ProtocolEncodeStream(es); 
			_os.Write<LiveMsg>(vItem, 0);
			_os.Write(iStatus, 1);
			_os.Write(iTotal, 2);
		}

		/// <summary>
		/// Reads the list and then the two ints, each by its own tag.
		/// </summary>
		public override void ReadFrom(ProtocolDecodeStream _is) 
		{
			vItem = _is.Read<LiveMsg>(vItem,0,false);
			iStatus = _is.Read(iStatus,1,false);
			iTotal = _is.Read(iTotal,2,false);
		}

		public override void Display(System.Text.StringBuilder _os, int _level) 
		{
			ProtocolDisplayer _ds =  new ProtocolDisplayer(_os, _level); 
			_ds.Display<LiveMsg>(vItem, "vItem");
			_ds.Display(iStatus, "iStatus");
			_ds.Display(iTotal, "iTotal");
		}
		#endregion
	}

	/// <summary>
	/// 查询新闻相关资讯请求结构
	/// </summary>
	public sealed  class GetNewsRelationInfoReq : ProtocolStruct 
	{
		public GetNewsRelationInfoReq()
		{
		}

		private UserInfo __stUserInfo = default(UserInfo);
		public UserInfo stUserInfo
		{
			get{ return __stUserInfo; }
			set{ __stUserInfo = value; }
		}

		/// <summary>
		/// In this request the news id is tag 1, after stUserInfo. In GetNewsRelationInfoRsp it is
		/// tag 0, because each class numbers its own fields from 0.
		/// </summary>
		private string __sNewsId = string.Empty;
		public string sNewsId
		{
			get{ return __sNewsId; }
			set{ __sNewsId = value; }
		}

		#region ProtocolStruct members


		/// <summary>
		/// Two fields only: the user object at tag 0 and the id string at tag 1.
		/// </summary>
		public override void WriteTo(ProtocolEncodeStream es) 
		{
			ProtocolEncodeStream _os =  new ProtocolEncodeStream(es); 
			_os.Write(stUserInfo, 0);
			_os.Write(sNewsId, 1);
		}

		public override void ReadFrom(ProtocolDecodeStream _is) 
		{
			stUserInfo = _is.Read<UserInfo>(0,false);
			sNewsId = _is.Read(sNewsId,1,false);
		}

		public override void Display(System.Text.StringBuilder _os, int _level) 
		{
			ProtocolDisplayer _ds =  new ProtocolDisplayer(_os, _level); 
			_ds.Display(stUserInfo, "stUserInfo");
			_ds.Display(sNewsId, "sNewsId");
		}
		#endregion
	}

	/// <summary>
	/// 查询新闻相关资讯响应结构
	/// </summary>
	public sealed  class GetNewsRelationInfoRsp : ProtocolStruct 
	{
		public GetNewsRelationInfoRsp()
		{
		}

		/// <summary>
		/// Written first, at tag 0, ahead of the four lists.
		/// </summary>
		private string __sNewsId = string.Empty;
		public string sNewsId
		{
			get{ return __sNewsId; }
			set{ __sNewsId = value; }
		}

		private List<RelatedNews> __vRelatedNews = default(List<RelatedNews>);
		public List<RelatedNews> vRelatedNews
		{
			get{ return __vRelatedNews; }
			set{ __vRelatedNews = value; }
		}

		/// <summary>
		/// Has the same element type as vRelatedStocks below. The two lists are told apart only by
		/// their tags, 2 here and 3 for stocks, so swapping those numbers in one method would swap
		/// their contents.
		/// </summary>
		private List<RelatedSecurity> __vRelatedPlates = default(List<RelatedSecurity>);
		public List<RelatedSecurity> vRelatedPlates
		{
			get{ return __vRelatedPlates; }
			set{ __vRelatedPlates = value; }
		}

		private List<RelatedSecurity> __vRelatedStocks = default(List<RelatedSecurity>);
		public List<RelatedSecurity> vRelatedStocks
		{
			get{ return __vRelatedStocks; }
			set{ __vRelatedStocks = value; }
		}

		/// <summary>
		/// A list of plain strings, written and read with the generic string overloads at tag 4.
		/// </summary>
		private List<string> __vRelatedTags = default(List<string>);
		public List<string> vRelatedTags
		{
			get{ return __vRelatedTags; }
			set{ __vRelatedTags = value; }
		}

		#region ProtocolStruct members


		/// <summary>
		/// Writes one string and then four lists at tags 0 to 4. All four lists start as null, and
		/// WriteTo passes them on unchanged.
		/// </summary>
		public override void WriteTo(ProtocolEncodeStream es) 
		{
			ProtocolEncodeStream _os =  new ProtocolEncodeStream(es); 
			_os.Write(sNewsId, 0);
			_os.Write<RelatedNews>(vRelatedNews, 1);
			_os.Write<RelatedSecurity>(vRelatedPlates, 2);
			_os.Write<RelatedSecurity>(vRelatedStocks, 3);
			_os.Write<string>(vRelatedTags, 4);
		}

		/// <summary>
		/// Decodes the five fields in tag order. Each list hands its current value to Read before
		/// being replaced by the result.
		/// </summary>
		public override void ReadFrom(ProtocolDecodeStream _is) 
		{
			sNewsId = _is.Read(sNewsId,0,false);
			vRelatedNews = _is.Read<RelatedNews>(vRelatedNews,1,false);
			vRelatedPlates = _is.Read<RelatedSecurity>(vRelatedPlates,2,false);
			vRelatedStocks = _is.Read<RelatedSecurity>(vRelatedStocks,3,false);
			vRelatedTags = _is.Read<string>(vRelatedTags,4,false);
		}

		/// <summary>
		/// Shows each list through the generic Display overload with its element type, in the same
		/// order as the wire.
		/// </summary>
		public override void Display(System.Text.StringBuilder _os, int _level) 
		{
			ProtocolDisplayer _ds =  new ProtocolDisplayer(_os, _level); 
			_ds.Display(sNewsId, "sNewsId");
			_ds.Display<RelatedNews>(vRelatedNews, "vRelatedNews");
			_ds.Display<RelatedSecurity>(vRelatedPlates, "vRelatedPlates");
			_ds.Display<RelatedSecurity>(vRelatedStocks, "vRelatedStocks");
			_ds.Display<string>(vRelatedTags, "vRelatedTags");
		}
		#endregion
	}

	/// <summary>
	/// 获取置顶列表请求结构
	/// </summary>
	public sealed  class GetOnTopReq : ProtocolStruct 
	{
		public GetOnTopReq()
		{
		}

		/// <summary>
		/// The request's only field, sent at tag 0.
		/// </summary>
		private UserInfo __stUserInfo = default(UserInfo);
		public UserInfo stUserInfo
		{
			get{ return __stUserInfo; }
			set{ __stUserInfo = value; }
		}

		#region ProtocolStruct members


		/// <summary>
		/// Writes just the nested user object at tag 0.
		/// </summary>
		public override void WriteTo(ProtocolEncodeStream es) 
		{
			ProtocolEncodeStream _os =  new ProtocolEncodeStream(es); 
			_os.Write(stUserInfo, 0);
		}

		public override void ReadFrom(ProtocolDecodeStream _is) 
		{
			stUserInfo = _is.Read<UserInfo>(0,false);
		}

		public override void Display(System.Text.StringBuilder _os, int _level) 
		{
			ProtocolDisplayer _ds =  new ProtocolDisplayer(_os, _level); 
			_ds.Display(stUserInfo, "stUserInfo");
		}
		#endregion
	}

	/// <summary>
	/// 获取置顶列表响应结构
	/// </summary>
	public sealed  class GetOnTopRsp : ProtocolStruct 
	{
		public GetOnTopRsp()
		{
		}

		/// <summary>
		/// Null by default. It is the response's only field, at tag 0.
		/// </summary>
		private List<CommonNewsItem> __vtCommonNewsItems = default(List<CommonNewsItem>);
		public List<CommonNewsItem> vtCommonNewsItems
		{
			get{ return __vtCommonNewsItems; }
			set{ __vtCommonNewsItems = value; }
		}

		#region ProtocolStruct members


		public override void WriteTo(ProtocolEncodeStream es) 
		{
			ProtocolEncodeStream _os =  new ProtocolEncodeStream(es); 
			// The single list goes out at tag 0 with its element type given.
			_os.Write<CommonNewsItem>(vtCommonNewsItems, 0);
		}

		/// <summary>
		/// The current list, possibly null, is passed to Read, and the result replaces it.
		/// </summary>
		public override void ReadFrom(ProtocolDecodeStream _is) 
		{
			vtCommonNewsItems = _is.Read<CommonNewsItem>(vtCommonNewsItems,0,false);
		}

		public override void Display(System.Text.StringBuilder _os, int _level) 
		{
			ProtocolDisplayer _ds =  new ProtocolDisplayer(_os, _level); 
			_ds.Display<CommonNewsItem>(vtCommonNewsItems, "vtCommonNewsItems");
		}
		#endregion
	}

	/// <summary>
	/// 获取权限明细请求结构
	/// </summary>
	public sealed  class GetOpenPriviDetailReq : ProtocolStruct 
	{
		public GetOpenPriviDetailReq()
		{
		}

		private UserInfo __stUserInfo = default(UserInfo);
		public UserInfo stUserInfo
		{
			get{ return __stUserInfo; }
			set{ __stUserInfo = value; }
		}

		private AccountTicket __stAccountTicket = default(AccountTicket);
		public AccountTicket stAccountTicket
		{
			get{ return __stAccountTicket; }
			set{ __stAccountTicket = value; }
		}

		/// <summary>
		/// Uses the same pair of fields as GetMarketAnalysisListReq, iDirection and sStartId. Here
		/// they sit at tags 2 and 3, because no other fields come between them and the account
		/// ticket.
		/// </summary>
		private int __iDirection = 0;
		public int iDirection
		{
			get{ return __iDirection; }
			set{ __iDirection = value; }
		}

		private string __sStartId = string.Empty;
		public string sStartId
		{
			get{ return __sStartId; }
			set{ __sStartId = value; }
		}

		#region ProtocolStruct members


		/// <summary>
		/// Four fields at tags 0 to 3, in the same order as ReadFrom.
		/// </summary>
		public override void WriteTo(ProtocolEncodeStream es) 
		{
			ProtocolEncodeStream _os =  new ProtocolEncodeStream(es); 
			_os.Write(stUserInfo, 0);
			_os.Write(stAccountTicket, 1);
			_os.Write(iDirection, 2);
			_os.Write(sStartId, 3);
		}

		/// <summary>
		/// The nested objects are read by type. The int and string are read with their current
		/// values and then reassigned.
		/// </summary>
		public override void ReadFrom(ProtocolDecodeStream _is) 
		{
			stUserInfo = _is.Read<UserInfo>(0,false);
			stAccountTicket = _is.Read<AccountTicket>(1,false);
			iDirection = _is.Read(iDirection,2,false);
			sStartId = _is.Read(sStartId,3,false);
		}

		/// <summary>
		/// Prints the four request fields in wire order.
		/// </summary>
		public override void Display(System.Text.StringBuilder _os, int _level) 
		{
			ProtocolDisplayer _ds =  new ProtocolDisplayer(_os, _level); 
			_ds.Display(stUserInfo, "stUserInfo");
			_ds.Display(stAccountTicket, "stAccountTicket");
			_ds.Display(iDirection, "iDirection");
			_ds.Display(sStartId, "sStartId");
		}
		#endregion
	}

	/// <summary>
	/// 获取权限明细响应结构
	/// </summary>
	public sealed  class GetOpenPriviDetailRsp : ProtocolStruct 
	{
		public GetOpenPriviDetailRsp()
		{
		}

		private List<OpenPriviDetailItem> __vPriviItem = default(List<OpenPriviDetailItem>);
		public List<OpenPriviDetailItem> vPriviItem
		{
			get{ return __vPriviItem; }
			set{ __vPriviItem = value; }
		}

		/// <summary>
		/// iTotalNum comes before iStatus here, at tags 1 and 2. This is the reverse of
		/// GetMarketAnalysisListRsp and GetMsgListRsp, where iStatus is 1 and the total is 2, so
		/// code shared across these responses cannot assume one tag layout.
		/// </summary>
		private int __iTotalNum = 0;
		public int iTotalNum
		{
			get{ return __iTotalNum; }
			set{ __iTotalNum = value; }
		}

		private int __iStatus = 0;
		public int iStatus
		{
			get{ return __iStatus; }
			set{ __iStatus = value; }
		}

		#region ProtocolStruct members


		/// <summary>
		/// Writes the list at 0, then iTotalNum at 1 and iStatus at 2. Nothing checks iTotalNum
		/// against the list length.
		/// </summary>
		public override void WriteTo(ProtocolEncodeStream es) 
		{
			ProtocolEncodeStream _os =  new ProtocolEncodeStream(es); 
			_os.Write<OpenPriviDetailItem>(vPriviItem, 0);
			_os.Write(iTotalNum, 1);
			_os.Write(iStatus, 2);
		}

		/// <summary>
		/// Mirrors WriteTo tag for tag. Keeping iTotalNum at 1 and iStatus at 2 here is what keeps
		/// the two values from trading places.
		/// </summary>
		public override void ReadFrom(ProtocolDecodeStream _is) 
		{
			vPriviItem = _is.Read<OpenPriviDetailItem>(vPriviItem,0,false);
			iTotalNum = _is.Read(iTotalNum,1,false);
			iStatus = _is.Read(iStatus,2,false);
		}

		/// <summary>
		/// Prints the list with its element type first, then the two ints in wire order.
		/// </summary>
		public override void Display(System.Text.StringBuilder _os, int _level) 
		{
			ProtocolDisplayer _ds =  new ProtocolDisplayer(_os, _level); 
			_ds.Display<OpenPriviDetailItem>(vPriviItem, "vPriviItem");
			_ds.Display(iTotalNum, "iTotalNum");
			_ds.Display(iStatus, "iStatus");
		}
		#endregion
	}

}
