/*
 * Wire structure pairing an int month with a float rise chance under tags 0 and 1. ReadFrom reads
 * them back by the same tags, and Display prints them.
 */
namespace LANBENOR.Model
{
	using System.Text;
	using LANBENOR.Core.Protocol;
	
	/// <summary>
	/// 指定月平均涨幅概率
	/// </summary>
	[System.Serializable]
	public sealed class SecHisAvgRiseChanceQuotaInfo : ProtocolStruct
	{
		/// <summary>
		/// Both start at zero. No check limits iMonth to a month range or fRiseChance to any scale.
		/// </summary>
		private int _iMonth = 0;
		private float _fRiseChance = 0;

		public SecHisAvgRiseChanceQuotaInfo()
		{
		}

		#region 属性
		public int iMonth
		{
			get
			{
				return this._iMonth;
			}
			set
			{
				this._iMonth = value;
			}
		}
		/// <summary>
		/// 平均涨幅概率
		/// </summary>
		public float fRiseChance
		{
			get
			{
				return this._fRiseChance;
			}
			set
			{
				this._fRiseChance = value;
			}
		}
		#endregion

		#region 序列化接口
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(iMonth, 0);
			_os.Write(fRiseChance, 1);
		}
		
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			iMonth = _is.Read(iMonth, 0, false);
			// fRiseChance is read at tag 1 after iMonth at tag 0, matching the order in WriteTo.
			fRiseChance = _is.Read((float)fRiseChance, 1, false);
		}
		
		#region 调试日志接口
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(iMonth, $"iMonth");
			_ds.Display(fRiseChance, $"fRiseChance");
		}
		#endregion
		#endregion
	}
}
