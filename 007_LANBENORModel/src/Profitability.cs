/*
 * Holds one year's earnings-per-share and return-on-equity figures as floats next to a year
 * string. Tags 0 to 2 pair each field between WriteTo and ReadFrom, and Display labels them with
 * the property names.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	/// <summary>
	/// 个股历史预计盈利能力
	/// </summary>
	public sealed class Profitability : ProtocolStruct
	{
		/// <summary>
		/// 默认构造函数
		/// </summary>
		public Profitability()
		{
		}



		#region key or data define

		//年份
		private string _year = string.Empty;
		public string sYear
		{
			get { return _year; }
			set { _year = value; }
		}
		//每股收益
		private float _EPS;
		/// <summary>
		/// Neither float has an initializer, so both start at 0 until assigned or read.
		/// </summary>
		public float fEPS
		{
			get { return _EPS; }
			set { _EPS = value; }
		}
		//净资产收益率
		private float _ROE;
		public float fROE
		{
			get { return _ROE; }
			set { _ROE = value; }
		}


		#endregion



		#region common method

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(_year, 0);
			_os.Write(_EPS, 1);
			_os.Write(_ROE, 2);
		}

		/// <summary>
		/// Reads run in tag order 0, 1, 2, the same order WriteTo emits them.
		/// </summary>
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			_year = _is.Read(this._year, 0, false);
			_EPS = _is.Read(this._EPS, 1, false);
			_ROE = _is.Read(this._ROE, 2, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(_year, "sYear");
			_ds.Display(_EPS, "fEPS");
			_ds.Display(_ROE, "fROE");
		}
		#endregion
	}
}
