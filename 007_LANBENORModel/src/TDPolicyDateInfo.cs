/*
 * Holds one stock's result row for the protocol layer. It has a code, a name, the current and
 * previous close prices, and a cumulative count. WriteTo, ReadFrom and Display all take the fields
 * in the order of tags 0 to 4. The strings default to empty and the numbers to zero.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	/// <summary>
	/// 某支股票所有数据, 天弹首页选股结果以这种方式返回.
	/// </summary>
	public sealed class TDPolicyDateInfo : ProtocolStruct
	{
		public TDPolicyDateInfo()
		{
		}

		/// <summary>
		/// 股票代码
		/// </summary>
		public string sCode
		{
			get { return _sCode; }
			set { _sCode = value; }
		}
		private string _sCode = string.Empty;

		/// <summary>
		/// 股票名
		/// </summary>
		public string sName
		{
			get { return _sName; }
			set { _sName = value; }
		}
		private string _sName = string.Empty;

		/// <summary>
		/// 现价
		/// </summary>
		public float fPrice
		{
			get { return _fPrice; }
			set { _fPrice = value; }
		}
		/// <summary>
		/// Prices are float, not decimal, so values carry binary rounding.
		/// </summary>
		private float _fPrice;

		/// <summary>
		/// 昨收价
		/// </summary>
		public float fPrePrice
		{
			get { return _fPrePrice; }
			set { _fPrePrice = value; }
		}
		private float _fPrePrice;

		/// <summary>
		/// 累计天弹次数
		/// </summary>
		public int iTDCount
		{
			get { return _iTDCount; }
			set { _iTDCount = value; }
		}
		private int _iTDCount;

		/// <summary>
		/// Write an object of this struct to a ProtocolEncodeStream.
		/// </summary>
		public override void WriteTo(ProtocolEncodeStream es)
		{
			// Writing goes through a new ProtocolEncodeStream wrapped around es.
			var _stream = new ProtocolEncodeStream(es);

			_stream.Write(sCode, 0);
			_stream.Write(sName, 1);
			_stream.Write(fPrice, 2);
			_stream.Write(fPrePrice, 3);
			_stream.Write(iTDCount, 4);
		}

		/// <summary>
		/// Read this struct from ProtocolDecodeStream.
		/// </summary>
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// Each field is assigned what Read returns for its tag. The types line up with
			// WriteTo: string, string, float, float, int.
			sCode = _is.Read(sCode, 0, false);
			sName = _is.Read(sName, 1, false);
			fPrice = _is.Read(fPrice, 2, false);
			fPrePrice = _is.Read(fPrePrice, 3, false);
			iTDCount = _is.Read(iTDCount, 4, false);
		}

		/// <summary>
		/// Display emits the fields under their property names in tag order.
		/// </summary>
		public override void Display(StringBuilder _os, int _level)
		{
			var disp = new ProtocolDisplayer(_os, _level);

			disp.Display(sCode, "sCode");
			disp.Display(sName, "sName");
			disp.Display(fPrice, "fPrice");
			disp.Display(fPrePrice, "fPrePrice");
			disp.Display(iTDCount, "iTDCount");
		}
	}
}
