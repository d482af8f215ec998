/*
 * Holds one year's earnings forecast row: a year string and two floats. WriteTo and ReadFrom use
 * tags 0 to 2 in the same order, and Display prints the three values under their property names.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	/// <summary>
	/// 个股历史盈利预测
	/// </summary>
	public sealed class Profit : ProtocolStruct
	{
		/// <summary>
		/// 默认构造函数
		/// </summary>
		public Profit()
		{
		}



		#region key or data define

		//年份
		private string _year = string.Empty;
		/// <summary>
		/// Kept as a string rather than a number, so no range or format check is done here.
		/// </summary>
		public string sYear
		{
			get { return _year; }
			set { _year = value; }
		}
		//净利润
		private float _netProfit;
		public float fNetProfit
		{
			get { return _netProfit; }
			set { _netProfit = value; }
		}
		//同比增长
		private float _yearOnYear;
		public float fYearOnYear
		{
			get { return _yearOnYear; }
			set { _yearOnYear = value; }
		}


		#endregion



		#region common method

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(_year, 0);
			_os.Write(_netProfit, 1);
			_os.Write(_yearOnYear, 2);
		}

		/// <summary>
		/// On a new instance these Read calls are passed string.Empty and 0f, the fields' starting
		/// values.
		/// </summary>
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			_year = _is.Read(this._year, 0, false);
			_netProfit = _is.Read(this._netProfit, 1, false);
			_yearOnYear = _is.Read(this._yearOnYear, 2, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(_year, "sYear");
			_ds.Display(_netProfit, "fNetProfit");
			_ds.Display(_yearOnYear, "fYearOnYear");
		}
		#endregion
	}
}
