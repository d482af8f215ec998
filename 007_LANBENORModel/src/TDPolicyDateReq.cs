using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	/// <summary>
	/// 天弹首页批量获取股票数据请求, 分两种请求类型:
	/// 1. 按推送的交易日期+推送类型(集合竞价/交易时间/收盘后)
	/// 2. 按自动运行时间(历史)+推送类型(集合竞价/交易时间/收盘后)
	/// 
	/// 请求1方式会冲掉最新数据标志, 直接推送此结果.
	/// </summary>
	public sealed class TDPolicyDateReq : ProtocolStruct
	{
		/// <summary>
		/// All four ints default to 0.
		/// </summary>
		public TDPolicyDateReq()
		{
		}

		/// <summary>
		/// 查询日期
		/// </summary>
		public int iDate
		{
			get { return _iDate; }
			set { _iDate = value; }
		}
		private int _iDate;

		/// <summary>
		/// 请求类型
		/// </summary>
		public int eReqType
		{
			get { return _eReqType; }
			set { _eReqType = value; }
		}
		private int _eReqType;

		/// <summary>
		/// 排序类型: 降序 | 升序
		/// </summary>
		public int iSortType
		{
			get { return _iSortType; }
			set { _iSortType = value; }
		}
		private int _iSortType;

		/// <summary>
		/// 排序字段: 天弹指数 | 累计天弹次数 | 推送时间
		/// </summary>
		public int eSortField
		{
			get { return _eSortField; }
			set { _eSortField = value; }
		}
		private int _eSortField;

		/// <summary>
		/// Write an object of this struct to a ProtocolEncodeStream.
		/// </summary>
		public override void WriteTo(ProtocolEncodeStream es)
		{
			var _stream = new ProtocolEncodeStream(es);

			// Tag order is date, type, sort order, sort field, and ReadFrom must keep the same
			// tags.
			_stream.Write(iDate, 0);
			_stream.Write(eReqType, 1);
			_stream.Write(iSortType, 2);
			_stream.Write(eSortField, 3);
		}

		/// <summary>
		/// Read this struct from ProtocolDecodeStream.
		/// </summary>
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			iDate = _is.Read(iDate, 0, false);
			eReqType = _is.Read(eReqType, 1, false);
			iSortType = _is.Read(iSortType, 2, false);
			eSortField = _is.Read(eSortField, 3, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			var disp = new ProtocolDisplayer(_os, _level);

			disp.Display(iDate, "iDate");
			disp.Display(eReqType, "eReqType");
			disp.Display(iSortType, "iSortType");
			disp.Display(eSortField, "eSortField");
		}
	}
}
