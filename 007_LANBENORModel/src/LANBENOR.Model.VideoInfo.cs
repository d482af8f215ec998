/*
 * Carries one integer, iID, which is encoded and decoded under number 0 and printed by Display
 * with its name; WriteTo and ReadFrom must keep the same number for the field to round-trip.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	public sealed class VideoInfoReq : ProtocolStruct
	{
		private int _iID;

		public int iID
		{
			get
			{
				return _iID;
			}
			set
			{
				_iID = value;
			}
		}

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream protocolEncodeStream = new ProtocolEncodeStream(es);
			protocolEncodeStream.Write(_iID, 0);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			_iID = _is.Read(_iID, 0, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer protocolDisplayer = new ProtocolDisplayer(_os, _level);
			protocolDisplayer.Display(_iID, "iID");
		}
	}
}
