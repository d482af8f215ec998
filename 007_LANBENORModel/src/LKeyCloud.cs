/*
 * Defines four message structures for L2 market data that travel through the ProtocolStruct
 * encoder and decoder: a list of daily trends, an order queue tied to a security code, a tick
 * summary with trade-index bounds, and a transaction list tied to a security code. Every class
 * follows the same path. WriteTo wraps the supplied ProtocolEncodeStream and writes each field
 * under a small integer tag. ReadFrom takes the fields back by those same tags, and Display prints
 * them through ProtocolDisplayer. Encoding and decoding agree only because each field keeps one
 * tag in both methods, so any added or reordered field must change both together.
 */
namespace LANBENOR.Model
{
	using System.Text;
	using System.Collections.Generic;
	using LANBENOR.Core.Protocol;


	/// <summary>
	/// L2日常趋势相关 返回参数
	/// </summary>
	public  sealed class L25DTrendRsp : ProtocolStruct
	{
		public L25DTrendRsp()
		{
		}

		/// <summary>
		/// The backing list starts as null, since neither the constructor nor the field creates
		/// one, so callers must check it before enumerating an instance that was never set or read.
		/// </summary>
		public List<OneDayTrend> vTrend
		{ 
			get { return _vTrend; } 
			set { _vTrend = value; }
		} 

		public override void WriteTo(ProtocolEncodeStream es)
		{
			// Writes go to a new ProtocolEncodeStream built around the caller's stream, not to es
			// directly; the single field goes out under tag 0.
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(this.vTrend, 0);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// Reads tag 0 and replaces the list with whatever Read returns; the current field
			// value is passed in along with the tag, and the last argument is false, as in every
			// Read call in this class.
			this.vTrend = _is.Read(this._vTrend, 0, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{	
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(_vTrend, "vTrend");
		}

		private List<OneDayTrend> _vTrend;
	}

	/// <summary>
	/// L2委托队列相关 请求参数
	/// @date (2013-8-13)
	/// </summary>
	public  sealed class L2Order : ProtocolStruct
	{
		public L2Order()
		{
		}

		public string sDtSecCode
		{ 
			get { return _sDtSecCode; } 
			set { _sDtSecCode = value; }
		} 

		public List<OrderDesc> vOrderDesc
		{ 
			get { return _vOrderDesc; } 
			set { _vOrderDesc = value; }
		} 

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			// Tag 0 carries the security code and tag 1 the order list; ReadFrom below reads the
			// same two tags in the same order.
			_os.Write(this.sDtSecCode, 0);
			_os.Write(this.vOrderDesc, 1);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.sDtSecCode = _is.Read(this._sDtSecCode, 0, false);
			this.vOrderDesc = _is.Read(this._vOrderDesc, 1, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{	
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(_sDtSecCode, "sDtSecCode");
			_ds.Display(_vOrderDesc, "vOrderDesc");
		}

		/// <summary>
		/// The code starts as an empty string while the list starts as null, so an untouched
		/// instance has a usable code but no order list.
		/// </summary>
		private string _sDtSecCode = string.Empty;
		private List<OrderDesc> _vOrderDesc;
	}


	/// <summary>
	/// L2逐笔成交相关—tick  添加部分字段
	/// </summary>
	public sealed class L2TickDesc : ProtocolStruct
	{
		public L2TickDesc()
		{
		}

		/// <summary>
		/// 时间，类似201307280910
		/// 注意不是日时间戳，这里是年月日时分
		/// </summary>
		public int iTime
		{ 
			get { return _iTime; } 
			set { _iTime = value; }
		} 

		/// <summary>
		/// 最新价
		/// </summary>
		public float fNow
		{ 
			get { return _fNow; } 
			set { _fNow = value; }
		} 

		/// <summary>
		/// 最新量
		/// </summary>
		public long lNowVolume
		{ 
			get { return _lNowVolume; } 
			set { _lNowVolume = value; }
		} 

		/// <summary>
		/// 买卖性质1卖，2买
		/// </summary>
		public int iInOut
		{ 
			get { return _iInOut; } 
			set { _iInOut = value; }
		} 

		/// <summary>
		/// 成交笔数
		/// </summary>
		public int iNumtrades
		{ 
			get { return _iNumtrades; } 
			set { _iNumtrades = value; }
		} 

		/// <summary>
		/// 起始成交流水
		/// </summary>
		public int iBeginTradeIndex
		{ 
			get { return _iBeginTradeIndex; } 
			set { _iBeginTradeIndex = value; }
		} 

		/// <summary>
		/// 结束成交流水
		/// </summary>
		public int iEndTradeIndex
		{ 
			get { return _iEndTradeIndex; } 
			set { _iEndTradeIndex = value; }
		} 

		public List<TransDesc> vTransDesc
		{ 
			get { return _vTransDesc; } 
			set { _vTransDesc = value; }
		} 

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(this.iTime, 0);
			_os.Write(this.fNow, 1);
			_os.Write(this.lNowVolume, 2);
			_os.Write(this.iInOut, 3);
			_os.Write(this.iNumtrades, 4);
			// vTransDesc is written at tag 5, between iNumtrades and the two trade-index fields,
			// so the tag order, not the order of the properties above, fixes the layout; ReadFrom
			// and Display follow the same tag sequence.
			_os.Write(this.vTransDesc, 5);
			_os.Write(this.iBeginTradeIndex, 6);
			_os.Write(this.iEndTradeIndex, 7);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.iTime = _is.Read(this._iTime, 0, false);
			// The value from Read is cast to float before it is assigned to fNow, while the int
			// and long fields around it need no cast.
			this.fNow = (float)_is.Read(this._fNow, 1, false);
			this.lNowVolume = _is.Read(this._lNowVolume, 2, false);
			this.iInOut = _is.Read(this._iInOut, 3, false);
			this.iNumtrades = _is.Read(this._iNumtrades, 4, false);
			this.vTransDesc = _is.Read(this._vTransDesc, 5, false);
			this.iBeginTradeIndex = _is.Read(this._iBeginTradeIndex, 6, false);
			this.iEndTradeIndex = _is.Read(this._iEndTradeIndex, 7, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{	
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			// Fields are printed in tag order, including the list at tag 5, so the printed output
			// lines up with the encoded layout.
			_ds.Display(_iTime, "iTime");
			_ds.Display(_fNow, "fNow");
			_ds.Display(_lNowVolume, "lNowVolume");
			_ds.Display(_iInOut, "iInOut");
			_ds.Display(_iNumtrades, "iNumtrades");
			_ds.Display(_vTransDesc, "vTransDesc");
			_ds.Display(_iBeginTradeIndex, "iBeginTradeIndex");
			_ds.Display(_iEndTradeIndex, "iEndTradeIndex");
		}

		private int _iTime;
		private float _fNow;
		private long _lNowVolume;
		private int _iInOut;
		private int _iNumtrades;
		/// <summary>
		/// Both trade-index bounds start at -1 rather than 0, so an instance whose indexes were
		/// never set or read carries -1 in each.
		/// </summary>
		private int _iBeginTradeIndex = -1;
		private int _iEndTradeIndex = -1;
		private List<TransDesc> _vTransDesc;
	}

	
	/// <summary>
	/// L2逐笔成交相关
	/// @date (2013-10-12)
	/// 删除iTotalNum字段，用户调用服务之前已经知道后台数据源支持的最大回溯数量
	/// </summary>
	public sealed class L2Trans : ProtocolStruct
	{
		public L2Trans()
		{
		}


		public string sDtSecCode
		{ 
			get { return _sDtSecCode; } 
			set { _sDtSecCode = value; }
		} 

		public List<TransDesc> vTransDesc
		{ 
			get { return _vTransDesc; } 
			set { _vTransDesc = value; }
		} 

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			// Tag 0 is the security code and tag 1 the transaction list, the same two-field layout
			// that L2Order uses for its order list.
			_os.Write(this.sDtSecCode, 0);
			_os.Write(this.vTransDesc, 1);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.sDtSecCode = _is.Read(this._sDtSecCode, 0, false);
			this.vTransDesc = _is.Read(this._vTransDesc, 1, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{	
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(_sDtSecCode, "sDtSecCode");
			_ds.Display(_vTransDesc, "vTransDesc");
		}

		private string _sDtSecCode = string.Empty;
		private List<TransDesc> _vTransDesc;
	}
}
