/*
 * Holds a chip-distribution alert for one security: a code, the average cost as a float and a flag
 * for institutional large-order chips. Tags 0 to 2 pair the fields between WriteTo and ReadFrom.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	public sealed class PushAlertChip : ProtocolStruct
	{
		/// <summary>
		/// 默认构造函数
		/// </summary>
		public PushAlertChip()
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
		//平均成本
		private float _AvgCost;
		public float fAvgCost
		{
			get { return _AvgCost; }
			set { _AvgCost = value; }
		}
		//机构大单筹码
		private bool _MainChip;
		/// <summary>
		/// Defaults to false until set or read.
		/// </summary>
		public bool bMainChip
		{
			get { return _MainChip; }
			set { _MainChip = value; }
		}


		#endregion



		#region common method

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(_DtSecCode, 0);
			_os.Write(_AvgCost, 1);
			_os.Write(_MainChip, 2);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			_DtSecCode = _is.Read(this._DtSecCode, 0, false);
			_AvgCost = _is.Read(this._AvgCost, 1, false);
			// The bool is boxed to object for Read and the result is cast back to bool; if Read
			// returned anything but a boxed bool, the cast would throw InvalidCastException.
			_MainChip = (bool)_is.Read((object)this._MainChip, 2, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(_DtSecCode, "sDtSecCode");
			_ds.Display(_AvgCost, "fAvgCost");
			_ds.Display(_MainChip, "bMainChip");
		}
		#endregion
	}
}
