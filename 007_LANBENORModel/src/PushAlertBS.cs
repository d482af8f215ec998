/*
 * Holds an intraday buy or sell alert for one security: its code string, an int buy/sell type and
 * a long timestamp. Tags 0 to 2 order the three fields in WriteTo and ReadFrom, and Display shows
 * them by property name.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	/// <summary>
	/// PUSH_ALERTBS_REP=3030406，走势盘中买卖提醒
	/// </summary>
	public sealed class PushAlertBS : ProtocolStruct
	{
		/// <summary>
		/// 默认构造函数
		/// </summary>
		public PushAlertBS()
		{
		}



		#region key or data define

		//股票
		private string _DtSecCode = string.Empty;
		public string sDtSecCode
		{
			get { return _DtSecCode; }
			set { _DtSecCode = value; }
		}
		//买卖类型
		private int _Bs;
		/// <summary>
		/// The int is stored as given; no allowed set of values is checked here.
		/// </summary>
		public int iBs
		{
			get { return _Bs; }
			set { _Bs = value; }
		}
		//时间戳
		private long _TimeStamp;
		/// <summary>
		/// Stored as a 64-bit long; this class does not fix which time unit it counts.
		/// </summary>
		public long lTimeStamp
		{
			get { return _TimeStamp; }
			set { _TimeStamp = value; }
		}


		#endregion



		#region common method

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(_DtSecCode, 0);
			_os.Write(_Bs, 1);
			_os.Write(_TimeStamp, 2);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			_DtSecCode = _is.Read(this._DtSecCode, 0, false);
			_Bs = _is.Read(this._Bs, 1, false);
			_TimeStamp = _is.Read(this._TimeStamp, 2, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(_DtSecCode, "sDtSecCode");
			_ds.Display(_Bs, "iBs");
			_ds.Display(_TimeStamp, "lTimeStamp");
		}
		#endregion
	}
}
