using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	/// <summary>
	/// One backtest result as the quant server pushes it (under the request key) and returns it in
	/// QueryRspBackResult: strategy id, result time and run time in milliseconds, run parameters,
	/// performance figures, the daily snapshots and the run's log, under tags 0 to 6.
	/// </summary>
	public sealed class BackResult : ProtocolStruct
	{
		public BackResult()
		{
		}

		private string _sStrategyId = string.Empty;
		public string sStrategyId
		{
			get { return _sStrategyId; }
			set { _sStrategyId = value; }
		}

		private long _lResultTime;
		public long lResultTime
		{
			get { return _lResultTime; }
			set { _lResultTime = value; }
		}

		private long _lCostTime;
		public long lCostTime
		{
			get { return _lCostTime; }
			set { _lCostTime = value; }
		}

		private RunningPara _stRunConfig;
		public RunningPara stRunConfig
		{
			get { return _stRunConfig; }
			set { _stRunConfig = value; }
		}

		private Indicator _stIndicate;
		public Indicator stIndicate
		{
			get { return _stIndicate; }
			set { _stIndicate = value; }
		}

		private List<OnedayInfo> _stOneDay;
		public List<OnedayInfo> stOneDay
		{
			get { return _stOneDay; }
			set { _stOneDay = value; }
		}

		private List<LogInfo> _vcLogInfo;
		public List<LogInfo> vcLogInfo
		{
			get { return _vcLogInfo; }
			set { _vcLogInfo = value; }
		}

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(this.sStrategyId, 0);
			_os.Write(this.lResultTime, 1);
			_os.Write(this.lCostTime, 2);
			_os.Write(this.stRunConfig, 3);
			_os.Write(this.stIndicate, 4);
			_os.Write(this.stOneDay, 5);
			_os.Write(this.vcLogInfo, 6);
		}

		/// <summary>
		/// The id and times are required; the parts a result may lack are optional and stay null.
		/// </summary>
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.sStrategyId = _is.Read(this.sStrategyId, 0, true);
			this.lResultTime = _is.Read(this.lResultTime, 1, true);
			this.lCostTime = _is.Read(this.lCostTime, 2, true);
			this.stRunConfig = _is.Read<RunningPara>(3, false);
			this.stIndicate = _is.Read<Indicator>(4, false);
			this.stOneDay = _is.Read(this.stOneDay, 5, false);
			this.vcLogInfo = _is.Read(this.vcLogInfo, 6, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(this.sStrategyId, "sStrategyId");
			_ds.Display(this.lResultTime, "lResultTime");
			_ds.Display(this.lCostTime, "lCostTime");
			_ds.Display(this.stRunConfig, "stRunConfig");
			_ds.Display(this.stIndicate, "stIndicate");
			_ds.Display(this.stOneDay, "stOneDay");
			_ds.Display(this.vcLogInfo, "vcLogInfo");
		}
	}
}
