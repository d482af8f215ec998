/*
 * Describes a request for the bull/bear trend signals of one security. It carries the security
 * code, the signal type, how many trading days to return, the offset to start from, the price
 * adjustment type and the K-line type. WriteTo and ReadFrom exchange these six fields under
 * indexes 0 to 5 in that order, and Display prints them the same way.
 */
using System;
using System.Text;
using LANBENOR.Core.Protocol;
using LANBENOR.Utility.Extensions;

namespace LANBENOR.Model
{
	/// <summary>
	/// 牛熊势请求包
	///</summary>

	public sealed class BullBearTrendSigReq : ProtocolStruct
	{
		public BullBearTrendSigReq()
		{
		}

		/// <summary>
		/// Starts as an empty string rather than null, so a request that never sets it still has a
		/// non-null code.
		/// </summary>
		private String _sSecCode = String.Empty; //证券代码
		/// <summary>
		/// 证券代码
		///</summary>
		public String sSecCode
		{
			get { return _sSecCode; }
			set { _sSecCode = value; }
		}

		private int _iType; //牛熊类型 1：短线；2：波段；3：长线
		/// <summary>
		/// 牛熊类型 1：短线；2：波段；3：长线
		///</summary>
		public int iType
		{
			get { return _iType; }
			set { _iType = value; }
		}

		private int _iWantNum; //前多少个交易日
		/// <summary>
		/// 前多少个交易日
		///</summary>
		public int iWantNum
		{
			get { return _iWantNum; }
			set { _iWantNum = value; }
		}

		private int _iOffset; //数据偏移量
		/// <summary>
		/// 数据偏移量
		///</summary>
		public int iOffset
		{
			get { return _iOffset; }
			set { _iOffset = value; }
		}

		/// <summary>
		/// Defaults to 1, so a request that never sets it asks for the forward-adjusted variant
		/// listed above.
		/// </summary>
		private int _iRightType = 1; //复权类型（0：不算，1：前复权；2：后复权）
		/// <summary>
		/// 复权类型（0：不算，1：前复权；2：后复权）
		///</summary>
		public int iRightType
		{
			get { return _iRightType; }
			set { _iRightType = value; }
		}

		/// <summary>
		/// Defaults to 4 when the caller does not set it.
		/// </summary>
		private int _iKLineType = 4; //k线类型 时，周，月
		/// <summary>
		/// k线类型 时，周，月
		///</summary>
		public int iKLineType
		{
			get { return _iKLineType; }
			set { _iKLineType = value; }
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

		/// <summary>
		/// Each Read receives the field's current value and its index. The indexes must match the
		/// ones WriteTo uses, field for field.
		/// </summary>
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			sSecCode = _is.Read(sSecCode, 0, false);
			iType = _is.Read(iType, 1, false);
			iWantNum = _is.Read(iWantNum, 2, false);
			iOffset = _is.Read(iOffset, 3, false);
			iRightType = _is.Read(iRightType, 4, false);
			iKLineType = _is.Read(iKLineType, 5, false);

		}



		public override void Display(System.Text.StringBuilder _os, int _level)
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

}
