/*
 * Wire wrapper holding one list of SecHisAvgRiseChanceQuotaInfo entries under tag 0. Each entry
 * pairs a month with a rise chance.
 */
namespace LANBENOR.Model
{
	using System.Text;
	using LANBENOR.Core.Protocol;
	using System.Collections.Generic;
	
	/// <summary>
	/// 指定月平均涨幅概率
	/// </summary>
	[System.Serializable]
	public sealed class SecHisAvgRiseChanceQuota : ProtocolStruct
	{
		/// <summary>
		/// Starts null. Nothing here creates the list, sorts it, or removes repeated months.
		/// </summary>
		private List<SecHisAvgRiseChanceQuotaInfo> _vAvgRiseChanceInfo;

		public SecHisAvgRiseChanceQuota()
		{
		}

		#region 属性
		/// <summary>
		/// 指定月平均涨幅概率
		/// </summary>
		public List<SecHisAvgRiseChanceQuotaInfo> vAvgRiseChanceInfo
		{
			get
			{
				return this._vAvgRiseChanceInfo;
			}
			set
			{
				this._vAvgRiseChanceInfo = value;
			}
		}
		#endregion

		#region 序列化接口
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(vAvgRiseChanceInfo, 0);
		}
		
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// Reads tag 0 back into the property, taking the element type from the property
			// itself.
			vAvgRiseChanceInfo = _is.Read(vAvgRiseChanceInfo, 0, false);
		}
		
		#region 调试日志接口
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(vAvgRiseChanceInfo, $"vAvgRiseChanceInfo");
		}
		#endregion
		#endregion
	}
}
