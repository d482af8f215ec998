/*
 * Defines the message structures for the LHB features. They cover active-day lists keyed by stock
 * and by sale department, cache wrappers that each hold one LHBActiveDay or GetLHBListRsp, and an
 * assistant-score entry with its request and response. They also cover a company code-and-name
 * pair and per-security board detail, history and board-info records. Each response class puts
 * iRetCode and sRetMsg at tags 0 and 1 and its list at tag 2. Every class writes through a
 * wrapping ProtocolEncodeStream, reads back by the same tags and prints through ProtocolDisplayer,
 * so the responses depend on the element types defined beside them.
 */
namespace LANBENOR.Model
{
	using System.Text;
	using System.Collections.Generic;
	using LANBENOR.Core.Protocol;

	/// <summary>
	/// 龙虎榜活跃日期
	/// </summary>
	public  sealed class LHBActiveDay : ProtocolStruct
	{
		public LHBActiveDay()
		{
		}

		public List<string> vLHBActiveDay
		{ 
			get { return _vLHBActiveDay; } 
			set { _vLHBActiveDay = value; }
		} 

		/// <summary>
		/// Both maps use string keys and list-of-string values and start as null; nothing here
		/// checks the key format or removes duplicate days inside a value list.
		/// </summary>
		public Dictionary<string,List<string>> mLHBStockActiveDay
		{ 
			get { return _mLHBStockActiveDay; } 
			set { _mLHBStockActiveDay = value; }
		} 

		public Dictionary<string,List<string>> mLHBSaleDepActiveDay
		{ 
			get { return _mLHBSaleDepActiveDay; } 
			set { _mLHBSaleDepActiveDay = value; }
		} 

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			// Tag 0 is the flat day list and tags 1 and 2 are the two maps; ReadFrom reads them in
			// that same order.
			_os.Write(this.vLHBActiveDay, 0);
			_os.Write(this.mLHBStockActiveDay, 1);
			_os.Write(this.mLHBSaleDepActiveDay, 2);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.vLHBActiveDay = _is.Read(this._vLHBActiveDay, 0, false);
			this.mLHBStockActiveDay = _is.Read(this._mLHBStockActiveDay, 1, false);
			this.mLHBSaleDepActiveDay = _is.Read(this._mLHBSaleDepActiveDay, 2, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{	
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(_vLHBActiveDay, "vLHBActiveDay");
			_ds.Display(_mLHBStockActiveDay, "mLHBStockActiveDay");
			_ds.Display(_mLHBSaleDepActiveDay, "mLHBSaleDepActiveDay");
		}

		private List<string> _vLHBActiveDay;
		private Dictionary<string,List<string>> _mLHBStockActiveDay;
		private Dictionary<string,List<string>> _mLHBSaleDepActiveDay;
	}

	/// <summary>
	/// 龙虎榜活跃日期
	/// </summary>
	public  sealed class LHBActiveDayCacheInfo : ProtocolStruct
	{
		public LHBActiveDayCacheInfo()
		{
		}

		/// <summary>
		/// The property is named value, so inside its setter the keyword value means the incoming
		/// argument, and the property itself is reached only as this.value or from outside the
		/// class.
		/// </summary>
		public LHBActiveDay value
		{ 
			get { return _value; } 
			set { _value = value; }
		} 

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(this.value, 0);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// Unlike the list and scalar reads, this nested struct is read through the generic
			// Read<LHBActiveDay> overload with no current instance passed in, so the field is
			// replaced by whatever that call returns for tag 0.
			this.value = _is.Read<LHBActiveDay>(0, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{	
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(_value, "value");
		}

		private LHBActiveDay _value;
	}

	/// <summary>
	/// 黑马猎手相关对象
	/// </summary>
	public  sealed class LHBAssistantScore : ProtocolStruct
	{
		public LHBAssistantScore()
		{
		}

		public string sDtSecCode
		{ 
			get { return _sDtSecCode; } 
			set { _sDtSecCode = value; }
		} 

		public string sSecName
		{ 
			get { return _sSecName; } 
			set { _sSecName = value; }
		} 

		/// <summary>
		///    推荐日期("yyyyMMdd")
		/// </summary>
		public string sRecommendDate
		{ 
			get { return _sRecommendDate; } 
			set { _sRecommendDate = value; }
		} 

		/// <summary>
		///    后一日的涨跌幅度
		/// </summary>
		public double dNextRise
		{ 
			get { return _dNextRise; } 
			set { _dNextRise = value; }
		} 

		/// <summary>
		///    后10天最大涨幅
		/// </summary>
		public double dThreeMaxRise
		{ 
			get { return _dThreeMaxRise; } 
			set { _dThreeMaxRise = value; }
		} 

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			// There are five fields at tags 0 to 4: code, name and recommendation date, then the
			// two rise values as doubles.
			_os.Write(this.sDtSecCode, 0);
			_os.Write(this.sSecName, 1);
			_os.Write(this.sRecommendDate, 2);
			_os.Write(this.dNextRise, 3);
			_os.Write(this.dThreeMaxRise, 4);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.sDtSecCode = _is.Read(this._sDtSecCode, 0, false);
			this.sSecName = _is.Read(this._sSecName, 1, false);
			this.sRecommendDate = _is.Read(this._sRecommendDate, 2, false);
			// The double fields are cast to double after Read, the same way the float field is
			// handled in the L2 tick class.
			this.dNextRise = (double)_is.Read(this._dNextRise, 3, false);
			this.dThreeMaxRise = (double)_is.Read(this._dThreeMaxRise, 4, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{	
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(_sDtSecCode, "sDtSecCode");
			_ds.Display(_sSecName, "sSecName");
			_ds.Display(_sRecommendDate, "sRecommendDate");
			_ds.Display(_dNextRise, "dNextRise");
			_ds.Display(_dThreeMaxRise, "dThreeMaxRise");
		}

		/// <summary>
		/// All three strings start empty and both rises start at 0.0, so a default instance has no
		/// null member.
		/// </summary>
		private string _sDtSecCode = string.Empty;
		private string _sSecName = string.Empty;
		private string _sRecommendDate = string.Empty;
		private double _dNextRise;
		private double _dThreeMaxRise;
	}

	/// <summary>
	/// 获取统计信息的请求对象
	/// </summary>
	public  sealed class LHBAssistantScoreReq : ProtocolStruct
	{
		public LHBAssistantScoreReq()
		{
		}

		public int iAccountID
		{ 
			get { return _iAccountID; } 
			set { _iAccountID = value; }
		} 

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			// The account id is the request's only field, at tag 0, so a new instance sends 0
			// unless it is set first.
			_os.Write(this.iAccountID, 0);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.iAccountID = _is.Read(this._iAccountID, 0, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{	
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(_iAccountID, "iAccountID");
		}

		private int _iAccountID;
	}

	/// <summary>
	///  获取统计信息的响应对象
	/// </summary>
	public  sealed class LHBAssistantScoreRsp : ProtocolStruct
	{
		public LHBAssistantScoreRsp()
		{
		}

		public int iRetCode
		{ 
			get { return _iRetCode; } 
			set { _iRetCode = value; }
		} 

		public string sRetMsg
		{ 
			get { return _sRetMsg; } 
			set { _sRetMsg = value; }
		} 

		public List<LHBAssistantScore> vScore
		{ 
			get { return _vScore; } 
			set { _vScore = value; }
		} 

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			// iRetCode and sRetMsg sit at tags 0 and 1, ahead of the score list at tag 2, which is
			// the same layout LHBCompanyBoardHistoryRsp uses.
			_os.Write(this.iRetCode, 0);
			_os.Write(this.sRetMsg, 1);
			_os.Write(this.vScore, 2);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.iRetCode = _is.Read(this._iRetCode, 0, false);
			this.sRetMsg = _is.Read(this._sRetMsg, 1, false);
			this.vScore = _is.Read(this._vScore, 2, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{	
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(_iRetCode, "iRetCode");
			_ds.Display(_sRetMsg, "sRetMsg");
			_ds.Display(_vScore, "vScore");
		}

		private int _iRetCode;
		private string _sRetMsg = string.Empty;
		/// <summary>
		/// The score list is null until it is set or read, unlike the message string, which starts
		/// empty.
		/// </summary>
		private List<LHBAssistantScore> _vScore;
	}

	/// <summary>
	/// 龙虎榜列表缓存
	/// </summary>
	public  sealed class LHBCacheInfo : ProtocolStruct
	{
		public LHBCacheInfo()
		{
		}

		/// <summary>
		/// Uses the same pattern as LHBActiveDayCacheInfo: the wrapped GetLHBListRsp sits at tag 0,
		/// is read with the generic overload and is null on a new instance.
		/// </summary>
		public GetLHBListRsp value
		{ 
			get { return _value; } 
			set { _value = value; }
		} 

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(this.value, 0);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.value = _is.Read<GetLHBListRsp>(0, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{	
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(_value, "value");
		}

		private GetLHBListRsp _value;
	}

	/// <summary>
	/// Pairs a company code with its name at tags 0 and 1; both start as empty strings, so a
	/// default pair has no null member.
	/// </summary>
	public  sealed class LHBCompany : ProtocolStruct
	{
		public LHBCompany()
		{
		}

		public string sCompanyCode
		{ 
			get { return _sCompanyCode; } 
			set { _sCompanyCode = value; }
		} 

		public string sCompanyName
		{ 
			get { return _sCompanyName; } 
			set { _sCompanyName = value; }
		} 

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(this.sCompanyCode, 0);
			_os.Write(this.sCompanyName, 1);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// Reads code then name by tags 0 and 1, the same order WriteTo uses.
			this.sCompanyCode = _is.Read(this._sCompanyCode, 0, false);
			this.sCompanyName = _is.Read(this._sCompanyName, 1, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{	
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(_sCompanyCode, "sCompanyCode");
			_ds.Display(_sCompanyName, "sCompanyName");
		}

		private string _sCompanyCode = string.Empty;
		private string _sCompanyName = string.Empty;
	}

	public  sealed class LHBCompanyBoardDetail : ProtocolStruct
	{
		public LHBCompanyBoardDetail()
		{
		}

		public string sBoardDate
		{ 
			get { return _sBoardDate; } 
			set { _sBoardDate = value; }
		} 

		public string sDtSecCode
		{ 
			get { return _sDtSecCode; } 
			set { _sDtSecCode = value; }
		} 

		public string sSecName
		{ 
			get { return _sSecName; } 
			set { _sSecName = value; }
		} 

		/// <summary>
		/// eReasonType is a plain int at tag 3; the code here holds no list of allowed values and
		/// does not check the number it reads.
		/// </summary>
		public int eReasonType
		{ 
			get { return _eReasonType; } 
			set { _eReasonType = value; }
		} 

		/// <summary>
		///    上榜买入额
		/// </summary>
		public double dBuyAmount
		{ 
			get { return _dBuyAmount; } 
			set { _dBuyAmount = value; }
		} 

		/// <summary>
		///    上榜卖出额
		/// </summary>
		public double dSoldAmount
		{ 
			get { return _dSoldAmount; } 
			set { _dSoldAmount = value; }
		} 

		/// <summary>
		///    交易类型 flag=1:买 为2:卖 该终端交易类型为起来 中间用","分割 如:1,2,
		/// </summary>
		public string sTradeType
		{ 
			get { return _sTradeType; } 
			set { _sTradeType = value; }
		} 

		/// <summary>
		///    涨跌幅 
		/// </summary>
		public double dRise
		{ 
			get { return _dRise; } 
			set { _dRise = value; }
		} 

		/// <summary>
		///    次日涨跌幅 
		/// </summary>
		public double dNextRise
		{ 
			get { return _dNextRise; } 
			set { _dNextRise = value; }
		} 

		/// <summary>
		///   后三日涨跌幅度 
		/// </summary>
		public double dNextThreeRise
		{ 
			get { return _dNextThreeRise; } 
			set { _dNextThreeRise = value; }
		} 

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			// There are ten fields at tags 0 to 9: date, code and name first, then the reason
			// type, the buy and sold amounts, the trade-type string and the three rise values.
			_os.Write(this.sBoardDate, 0);
			_os.Write(this.sDtSecCode, 1);
			_os.Write(this.sSecName, 2);
			_os.Write(this.eReasonType, 3);
			_os.Write(this.dBuyAmount, 4);
			_os.Write(this.dSoldAmount, 5);
			// sTradeType travels as a single string at tag 6; nothing in this class splits or
			// validates the comma-separated flags.
			_os.Write(this.sTradeType, 6);
			_os.Write(this.dRise, 7);
			_os.Write(this.dNextRise, 8);
			_os.Write(this.dNextThreeRise, 9);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.sBoardDate = _is.Read(this._sBoardDate, 0, false);
			this.sDtSecCode = _is.Read(this._sDtSecCode, 1, false);
			this.sSecName = _is.Read(this._sSecName, 2, false);
			this.eReasonType = _is.Read(this._eReasonType, 3, false);
			// The five double fields are each cast after Read, while the strings and the int
			// reason type are assigned directly.
			this.dBuyAmount = (double)_is.Read(this._dBuyAmount, 4, false);
			this.dSoldAmount = (double)_is.Read(this._dSoldAmount, 5, false);
			this.sTradeType = _is.Read(this._sTradeType, 6, false);
			this.dRise = (double)_is.Read(this._dRise, 7, false);
			this.dNextRise = (double)_is.Read(this._dNextRise, 8, false);
			this.dNextThreeRise = (double)_is.Read(this._dNextThreeRise, 9, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{	
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			// Display prints all ten fields in tag order under their property names.
			_ds.Display(_sBoardDate, "sBoardDate");
			_ds.Display(_sDtSecCode, "sDtSecCode");
			_ds.Display(_sSecName, "sSecName");
			_ds.Display(_eReasonType, "eReasonType");
			_ds.Display(_dBuyAmount, "dBuyAmount");
			_ds.Display(_dSoldAmount, "dSoldAmount");
			_ds.Display(_sTradeType, "sTradeType");
			_ds.Display(_dRise, "dRise");
			_ds.Display(_dNextRise, "dNextRise");
			_ds.Display(_dNextThreeRise, "dNextThreeRise");
		}

		/// <summary>
		/// All strings start empty and all numbers start at zero, so a default record has no null
		/// member.
		/// </summary>
		private string _sBoardDate = string.Empty;
		private string _sDtSecCode = string.Empty;
		private string _sSecName = string.Empty;
		private int _eReasonType;
		private double _dBuyAmount;
		private double _dSoldAmount;
		private string _sTradeType = string.Empty;
		private double _dRise;
		private double _dNextRise;
		private double _dNextThreeRise;
	}

	/// <summary>
	///    个股历史上榜详细信息
	/// </summary>
	public  sealed class LHBCompanyBoardHistoryRsp : ProtocolStruct
	{
		public LHBCompanyBoardHistoryRsp()
		{
		}

		public int iRetCode
		{ 
			get { return _iRetCode; } 
			set { _iRetCode = value; }
		} 

		public string sRetMsg
		{ 
			get { return _sRetMsg; } 
			set { _sRetMsg = value; }
		} 

		public List<LHBCompanyBoardDetail> vBoardHis
		{ 
			get { return _vBoardHis; } 
			set { _vBoardHis = value; }
		} 

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			// This is the shared response layout: return code at tag 0, message at tag 1 and the
			// list of LHBCompanyBoardDetail records at tag 2.
			_os.Write(this.iRetCode, 0);
			_os.Write(this.sRetMsg, 1);
			_os.Write(this.vBoardHis, 2);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.iRetCode = _is.Read(this._iRetCode, 0, false);
			this.sRetMsg = _is.Read(this._sRetMsg, 1, false);
			this.vBoardHis = _is.Read(this._vBoardHis, 2, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{	
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(_iRetCode, "iRetCode");
			_ds.Display(_sRetMsg, "sRetMsg");
			_ds.Display(_vBoardHis, "vBoardHis");
		}

		private int _iRetCode;
		private string _sRetMsg = string.Empty;
		/// <summary>
		/// The history list is null until it is set or read, so callers must check it even when
		/// iRetCode was read.
		/// </summary>
		private List<LHBCompanyBoardDetail> _vBoardHis;
	}

	/// <summary>
	///    龙虎榜地域详细信息
	/// </summary>
	public  sealed class LHBCompanyBoardInfo : ProtocolStruct
	{
		public LHBCompanyBoardInfo()
		{
		}

		public string sDtSecCode
		{ 
			get { return _sDtSecCode; } 
			set { _sDtSecCode = value; }
		} 

		public string sSecName
		{ 
			get { return _sSecName; } 
			set { _sSecName = value; }
		} 

		public string sBoardDate
		{ 
			get { return _sBoardDate; } 
			set { _sBoardDate = value; }
		} 

		/// <summary>
		///   上榜净买入额
		/// </summary>
		public double dNetBuyAmount
		{ 
			get { return _dNetBuyAmount; } 
			set { _dNetBuyAmount = value; }
		} 

		/// <summary>
		///      涨跌幅度
		/// </summary>
		public double dRise
		{ 
			get { return _dRise; } 
			set { _dRise = value; }
		} 

		/// <summary>
		///      次日开盘涨跌幅
		/// </summary>
		public double dNextOpenRise
		{ 
			get { return _dNextOpenRise; } 
			set { _dNextOpenRise = value; }
		} 

		/// <summary>
		///      次日涨跌幅
		/// </summary>
		public double dNextRise
		{ 
			get { return _dNextRise; } 
			set { _dNextRise = value; }
		} 

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			// There are seven fields at tags 0 to 6; here the code and name come before the board
			// date, whereas LHBCompanyBoardDetail puts the date at tag 0, so the two records use
			// different layouts even for the fields they share.
			_os.Write(this.sDtSecCode, 0);
			_os.Write(this.sSecName, 1);
			_os.Write(this.sBoardDate, 2);
			_os.Write(this.dNetBuyAmount, 3);
			_os.Write(this.dRise, 4);
			_os.Write(this.dNextOpenRise, 5);
			_os.Write(this.dNextRise, 6);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.sDtSecCode = _is.Read(this._sDtSecCode, 0, false);
			this.sSecName = _is.Read(this._sSecName, 1, false);
			this.sBoardDate = _is.Read(this._sBoardDate, 2, false);
			this.dNetBuyAmount = (double)_is.Read(this._dNetBuyAmount, 3, false);
			this.dRise = (double)_is.Read(this._dRise, 4, false);
			// dNextOpenRise at tag 5 and dNextRise at tag 6 are separate values, and their read
			// order matches WriteTo, so swapping one side alone would put each value in the
			// other's field.
			this.dNextOpenRise = (double)_is.Read(this._dNextOpenRise, 5, false);
			this.dNextRise = (double)_is.Read(this._dNextRise, 6, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{	
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(_sDtSecCode, "sDtSecCode");
			_ds.Display(_sSecName, "sSecName");
			_ds.Display(_sBoardDate, "sBoardDate");
			_ds.Display(_dNetBuyAmount, "dNetBuyAmount");
			_ds.Display(_dRise, "dRise");
			_ds.Display(_dNextOpenRise, "dNextOpenRise");
			_ds.Display(_dNextRise, "dNextRise");
		}

		/// <summary>
		/// The strings start empty and the four doubles start at 0.0, so a default instance encodes
		/// every field without a null.
		/// </summary>
		private string _sDtSecCode = string.Empty;
		private string _sSecName = string.Empty;
		private string _sBoardDate = string.Empty;
		private double _dNetBuyAmount;
		private double _dRise;
		private double _dNextOpenRise;
		private double _dNextRise;
	}
}
