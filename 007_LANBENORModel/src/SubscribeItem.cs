/*
 * Carries a strategy id, a subscription timestamp and an owning account id for the protocol layer.
 * WriteTo and ReadFrom use tags 0, 1 and 2. Both int fields go through the generic Write and Read.
 * The long account id goes through the UInt32 pair.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	/// <summary>
	/// 策略订阅信息
	/// </summary>
	public sealed class SubscribeItem : ProtocolStruct
	{
		public SubscribeItem()
		{
		}

		public int iStrategyId
		{
			get { return _iStrategyId; }
			set { _iStrategyId = value; }
		}
		private int _iStrategyId;

		public int iSubTimeStamp
		{
			get { return _iSubTimeStamp; }
			set { _iSubTimeStamp = value; }
		}
		private int _iSubTimeStamp;

		/// <summary>
		/// 策略订阅所属账户id
		/// </summary>
		public long iAccountId
		{
			get { return _iAccountId; }
			set { _iAccountId = value; }
		}
		private long _iAccountId;

		/// <summary>
		/// Write an object of this struct to a ProtocolEncodeStream.
		/// </summary>
		public override void WriteTo(ProtocolEncodeStream es)
		{
			var _stream = new ProtocolEncodeStream(es);

			_stream.Write(iStrategyId, 0);
			_stream.Write(iSubTimeStamp, 1);
			// iAccountId is declared long but written with WriteUInt32 under tag 2. ReadFrom must
			// keep using ReadUInt32 for the same tag so both sides match.
			_stream.WriteUInt32(iAccountId, 2);
		}

		/// <summary>
		/// Read this struct from ProtocolDecodeStream.
		/// </summary>
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			iStrategyId = _is.Read(iStrategyId, 0, false);
			iSubTimeStamp = _is.Read(iSubTimeStamp, 1, false);
			iAccountId = _is.ReadUInt32(iAccountId, 2, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			var disp = new ProtocolDisplayer(_os, _level);

			disp.Display(iStrategyId, "iStrategyId");
			disp.Display(iSubTimeStamp, "iSubTimeStamp");
			disp.Display(iAccountId, "iAccountId");
		}
	}
}
