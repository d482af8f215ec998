/*
 * Wire structure pairing an int month with a float average rise under tags 0 and 1. ReadFrom reads
 * them back by the same tags.
 */
namespace LANBENOR.Model
{
	using System.Text;
	using LANBENOR.Core.Protocol;
	
	/// <summary>
	/// 指定月平均涨幅
	/// </summary>
	[System.Serializable]
	public sealed class SecHisAvgRiseQuotaInfo : ProtocolStruct
	{
		/// <summary>
		/// Both start at zero and accept any value. No month range is checked.
		/// </summary>
		private int _iMonth = 0;
		private float _fRisePct = 0;

		public SecHisAvgRiseQuotaInfo()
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
		/// 平均涨幅
		/// </summary>
		public float fRisePct
		{
			get
			{
				return this._fRisePct;
			}
			set
			{
				this._fRisePct = value;
			}
		}
		#endregion

		#region 序列化接口
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(iMonth, 0);
			_os.Write(fRisePct, 1);
		}
		
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			iMonth = _is.Read(iMonth, 0, false);
			// Tag 1 must match WriteTo, or the rise value would be read into the wrong slot.
			fRisePct = _is.Read((float)fRisePct, 1, false);
		}
		
		#region 调试日志接口
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(iMonth, $"iMonth");
			_ds.Display(fRisePct, $"fRisePct");
		}
		#endregion
		#endregion
	}
}
