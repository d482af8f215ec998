/*
 * Wire wrapper holding a dictionary from string keys to lists of SecDailyInfo. The dictionary is
 * written, read and displayed as one map field under tag 0.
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
    public sealed class SecDailyCacheInfo : ProtocolStruct
	{
        /// <summary>
        /// Starts null. Nothing here creates it, so it stays null until it is set or read.
        /// </summary>
        private Dictionary<string, List<SecDailyInfo>> _value;
        public SecDailyCacheInfo()
		{
		}

		#region 属性
		public Dictionary<string, List<SecDailyInfo>> value
		{
			get
			{
				return this._value;
			}
			set
			{
				this._value = value;
			}
		}
		#endregion

		#region 序列化接口
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write<string,List<SecDailyInfo>>(value, 0);
		}
		
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// The explicit type arguments pick the map overload of Read. The key and value types
			// must match those used in WriteTo.
			value = _is.Read<string,List<SecDailyInfo>>(value, 0, false);
		}
		
		#region 调试日志接口
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display<string,List<SecDailyInfo>>(value, $"value");
		}
		#endregion
		#endregion
	}
}
