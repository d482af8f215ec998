/*
 * Wire wrapper holding one list of SecHisAvgRiseQuotaInfo entries under tag 0. The list is read
 * back and printed under the same tag.
 */
namespace LANBENOR.Model
{
	using System.Text;
	using LANBENOR.Core.Protocol;
	using System.Collections.Generic;
	
	/// <summary>
	/// 指定月平均涨幅
	/// </summary>
	[System.Serializable]
	public sealed class SecHisAvgRiseQuota : ProtocolStruct
	{
		/// <summary>
		/// Starts null. Nothing here creates or fills the list.
		/// </summary>
		private List<SecHisAvgRiseQuotaInfo> _vAvgRiseInfo;

		public SecHisAvgRiseQuota()
		{
		}

		#region 属性
		/// <summary>
		/// 指定月平均涨幅
		/// </summary>
		public List<SecHisAvgRiseQuotaInfo> vAvgRiseInfo
		{
			get
			{
				return this._vAvgRiseInfo;
			}
			set
			{
				this._vAvgRiseInfo = value;
			}
		}
		#endregion

		#region 序列化接口
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(vAvgRiseInfo, 0);
		}
		
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// Reads tag 0, the same tag that WriteTo uses.
			vAvgRiseInfo = _is.Read(vAvgRiseInfo, 0, false);
		}
		
		#region 调试日志接口
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(vAvgRiseInfo, $"vAvgRiseInfo");
		}
		#endregion
		#endregion
	}
}
