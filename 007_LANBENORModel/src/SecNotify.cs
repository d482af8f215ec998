/*
 * Pairs a nested SecInfo struct with a message string and encodes them as tags 0 and 1.
 */
using LANBENOR.Core.Protocol;
using System.Text;
namespace LANBENOR.Model
{
	public sealed class SecNotify : ProtocolStruct
	{
		/// <summary>
		/// Null until it is set or decoded. WriteTo hands it to the stream as it is.
		/// </summary>
		private SecInfo secInfo;

		private string notifyMsg = string.Empty;

		public SecInfo stSecInfo
		{
			get
			{
				return this.secInfo;
			}
			set
			{
				this.secInfo = value;
			}
		}

		public string sNotifyMsg
		{
			get
			{
				return this.notifyMsg;
			}
			set
			{
				this.notifyMsg = value;
			}
		}

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream protocolEncodeStream = new ProtocolEncodeStream(es);
			protocolEncodeStream.Write(this.stSecInfo, 0);
			protocolEncodeStream.Write(this.sNotifyMsg, 1);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// The nested struct is read by type alone, without the current value, so the field is
			// replaced by whatever Read returns for tag 0. The string is then read as tag 1, with
			// its current value passed in.
			this.stSecInfo = _is.Read<SecInfo>(0, false);
			this.sNotifyMsg = _is.Read(this.sNotifyMsg, 1, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer protocolDisplayer = new ProtocolDisplayer(_os, _level);
			protocolDisplayer.Display<SecInfo>(this.stSecInfo, l.ej(1628096204));
			protocolDisplayer.Display(this.sNotifyMsg, l.ej(1628079425));
		}
	}
}
