/*
 * Response structure holding a list of lists of SecDiscTrend at tag 0 and a list of int dates at
 * tag 1. ReadFrom reads both back by the same tags.
 */
namespace LANBENOR.Model
{
	using System.Text;
	using LANBENOR.Core.Protocol;
	using System.Collections.Generic;
	
	/// <summary>
	/// 折溢价返回
	/// </summary>
	[System.Serializable]
	public sealed class SecDiscTrendRsp : ProtocolStruct
	{
		/// <summary>
		/// Both lists start null. Nothing here creates them or checks that the outer trend list and
		/// the date list have the same length.
		/// </summary>
		private List<List<SecDiscTrend>> _vSecDiscTrend;
		private List<int> _vSecDiscDate;

		public SecDiscTrendRsp()
		{
		}

		#region 属性
		/// <summary>
		/// iDays天折溢价数据
		/// </summary>
		public List<List<SecDiscTrend>> vSecDiscTrend
		{
			get
			{
				return this._vSecDiscTrend;
			}
			set
			{
				this._vSecDiscTrend = value;
			}
		}
		/// <summary>
		/// 日期
		/// </summary>
		public List<int> vSecDiscDate
		{
			get
			{
				return this._vSecDiscDate;
			}
			set
			{
				this._vSecDiscDate = value;
			}
		}
		#endregion

		#region 序列化接口
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(vSecDiscTrend, 0);
			_os.Write(vSecDiscDate, 1);
		}
		
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// The nested list type comes from the property, so WriteTo and ReadFrom must agree on
			// List<List<SecDiscTrend>> for tag 0.
			vSecDiscTrend = _is.Read(vSecDiscTrend, 0, false);
			vSecDiscDate = _is.Read(vSecDiscDate, 1, false);
		}
		
		#region 调试日志接口
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(vSecDiscTrend, $"vSecDiscTrend");
			_ds.Display(vSecDiscDate, $"vSecDiscDate");
		}
		#endregion
		#endregion
	}
}
