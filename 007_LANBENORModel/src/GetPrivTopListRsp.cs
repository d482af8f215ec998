/*
 * Response message whose only content is a list of PrivInfo entries. The list goes to the stream
 * as one field under tag 0, is read back from the same tag, and is printed under the name
 * vPrivInfo.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
	public sealed class GetPrivTopListRsp : ProtocolStruct
	{
		private List<PrivInfo> privInfoList;
		public List<PrivInfo> vPrivInfo
		{
			get
			{
				return privInfoList;
			}
			set
			{
				privInfoList = value;
			}
		}
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream protocolEncodeStream = new ProtocolEncodeStream(es);
			protocolEncodeStream.Write<PrivInfo>(vPrivInfo, 0);
		}
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// The current list is handed to Read and the returned list replaces it; on a fresh
			// object that argument is null, since the field is never initialised.
			vPrivInfo = _is.Read<PrivInfo>(vPrivInfo, 0, false);
		}
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer protocolDisplayer = new ProtocolDisplayer(_os, _level);
			protocolDisplayer.Display<PrivInfo>(vPrivInfo, "vPrivInfo");
		}
	}
}
