/*
 * Carries a list of string ids and an int channel type through the protocol stream. WriteTo emits
 * the list under tag 0 and the channel under tag 1, and ReadFrom reads them back under the same
 * tags. Display prints them in that order; the list starts null and the channel at 0.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	public sealed class DiscoveryNewsContentReq :  ProtocolStruct 
	{
		int eChannelType_ = 0;

		public DiscoveryNewsContentReq()
		{
		}

		public List<string> vtId  { get;set;} = null;
		
		public int eChannelType
		{
			get { return eChannelType_;}
			set { eChannelType_ = value;} 
		}

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream __os = new ProtocolEncodeStream(es);
			__os.Write<string>(vtId, 0);
			__os.Write(eChannelType_, 1);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			vtId = _is.Read<string>(vtId, 0, false);
			eChannelType = _is.Read(eChannelType, 1, false);
		}

		public override void Display( StringBuilder _os, int _level )
		{
			ProtocolDisplayer ds = new ProtocolDisplayer(_os, _level);
			ds.Display<string>(vtId, "vtId");
			ds.Display(eChannelType_, "eChannelType");

		}

	}
}
