/*
 * Holds one stock's suspension record for the protocol layer. It has a code, a name, suspend and
 * expected resume times, a duration, a reason and progress text. WriteTo, ReadFrom and Display
 * handle the seven fields in the same order under tags 0 to 6. The five strings default to empty
 * and the two times default to zero.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	/// <summary>
	/// 个股复牌数据 复牌剩余XXX 就用这个
	/// </summary>
	public sealed class SuspendDetailInfo : ProtocolStruct
	{
		public SuspendDetailInfo()
		{
		}

		/// <summary>
		/// UIndex 
		/// </summary>
		public string sDtSecCode
		{
			get { return _sDtSecCode; }
			set { _sDtSecCode = value; }
		}
		/// <summary>
		/// Every string field starts as string.Empty, so a fresh instance never serializes null
		/// text.
		/// </summary>
		private string _sDtSecCode = string.Empty;

		/// <summary>
		/// 股票名
		/// </summary>
		public string sSecName
		{
			get { return _sSecName; }
			set { _sSecName = value; }
		}
		private string _sSecName = string.Empty;

		/// <summary>
		/// 停牌时间
		/// </summary>
		public long lSuspendTime
		{
			get { return _lSuspendTime; }
			set { _lSuspendTime = value; }
		}
		/// <summary>
		/// Both time fields are long and default to 0. A zero here means the value was never set or
		/// was not present.
		/// </summary>
		private long _lSuspendTime;

		/// <summary>
		/// 预计复牌时间
		/// </summary>
		public long lResumeTime
		{
			get { return _lResumeTime; }
			set { _lResumeTime = value; }
		}
		private long _lResumeTime;

		/// <summary>
		/// 停牌期限
		/// </summary>
		public string sDuration
		{
			get { return _sDuration; }
			set { _sDuration = value; }
		}
		private string _sDuration = string.Empty;

		/// <summary>
		/// 停牌原因
		/// </summary>
		public string sReason
		{
			get { return _sReason; }
			set { _sReason = value; }
		}
		private string _sReason = string.Empty;

		/// <summary>
		/// 复牌进度 
		/// </summary>
		public string sProgress
		{
			get { return _sProgress; }
			set { _sProgress = value; }
		}
		private string _sProgress = string.Empty;

		/// <summary>
		/// Write an object of this struct to a ProtocolEncodeStream.
		/// </summary>
		public override void WriteTo(ProtocolEncodeStream es)
		{
			// Tag order here (code, name, two times, duration, reason, progress) must match
			// ReadFrom exactly, or fields land in the wrong properties.
			var _stream = new ProtocolEncodeStream(es);

			_stream.Write(sDtSecCode, 0);
			_stream.Write(sSecName, 1);
			_stream.Write(lSuspendTime, 2);
			_stream.Write(lResumeTime, 3);
			_stream.Write(sDuration, 4);
			_stream.Write(sReason, 5);
			_stream.Write(sProgress, 6);
		}

		/// <summary>
		/// Read this struct from ProtocolDecodeStream.
		/// </summary>
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// The long times use the same generic Read as the strings. The overload is picked by
			// the type of the current value passed in.
			sDtSecCode = _is.Read(sDtSecCode, 0, false);
			sSecName = _is.Read(sSecName, 1, false);
			lSuspendTime = _is.Read(lSuspendTime, 2, false);
			lResumeTime = _is.Read(lResumeTime, 3, false);
			sDuration = _is.Read(sDuration, 4, false);
			sReason = _is.Read(sReason, 5, false);
			sProgress = _is.Read(sProgress, 6, false);
		}

		/// <summary>
		/// Display uses the same property names and order as the tags, which makes dumped output
		/// easy to line up with the wire layout.
		/// </summary>
		public override void Display(StringBuilder _os, int _level)
		{
			var disp = new ProtocolDisplayer(_os, _level);

			disp.Display(sDtSecCode, "sDtSecCode");
			disp.Display(sSecName, "sSecName");
			disp.Display(lSuspendTime, "lSuspendTime");
			disp.Display(lResumeTime, "lResumeTime");
			disp.Display(sDuration, "sDuration");
			disp.Display(sReason, "sReason");
			disp.Display(sProgress, "sProgress");
		}
	}
}
