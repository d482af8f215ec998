using System.Text;
using System.Collections.Generic;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	/// <summary>
	/// 直接保存个股复牌信息缓存数据
	/// </summary>
	public sealed class SuspendDetailCacheInfo : ProtocolStruct
	{
		/// <summary>
		/// The dictionary starts as null until it is assigned or decoded.
		/// </summary>
		public SuspendDetailCacheInfo()
		{
		}

		/// <summary>
		/// mapTimeStart = Key, mapSuspDetail = Value
		/// </summary>
		public Dictionary<string, SuspendDetailInfo> value
		{
			get { return _value; }
			set { _value = value; }
		}
		private Dictionary<string, SuspendDetailInfo> _value;

		/// <summary>
		/// Write an object of this struct to a ProtocolEncodeStream.
		/// </summary>
		public override void WriteTo(ProtocolEncodeStream es)
		{
			var _stream = new ProtocolEncodeStream(es);

			// The whole dictionary is written under tag 0, matching the read in ReadFrom.
			_stream.Write(value, 0);
		}

		/// <summary>
		/// Read this struct from ProtocolDecodeStream.
		/// </summary>
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			value = _is.Read(value, 0, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			var disp = new ProtocolDisplayer(_os, _level);

			disp.Display(value, "value");
		}
	}
}
