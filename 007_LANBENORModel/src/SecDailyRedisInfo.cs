/*
 * Wire wrapper holding one list of SecDailyInfo under tag 0. ReadFrom reads it back by the same
 * tag, and Display prints it.
 */
namespace LANBENOR.Model
{
	using System.Text;
	using LANBENOR.Core.Protocol;
	using System.Collections.Generic;

    /// <summary>
    /// SecDailyInfo的Redis缓存包
    /// </summary>
    [System.Serializable]
    public sealed class SecDailyRedisInfo : ProtocolStruct
	{
		/// <summary>
		/// Starts null. Nothing here creates the list.
		/// </summary>
		private List<SecDailyInfo> _vInfo;
		public SecDailyRedisInfo()
		{
		}

		#region 属性
		public List<SecDailyInfo> vInfo
		{
			get
			{
				return this._vInfo;
			}
			set
			{
				this._vInfo = value;
			}
		}
		#endregion

		#region 序列化接口
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(vInfo, 0);
		}
		
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// The explicit SecDailyInfo type argument selects the list-of-structures Read. It must
			// match the element type that WriteTo sends.
			vInfo = _is.Read<SecDailyInfo>(vInfo, 0, false);
		}
		
		#region 调试日志接口
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(vInfo, $"vInfo");
		}
		#endregion
		#endregion
	}
}
