/*
 * Carries a list of NewsDesc entries, held in vtId, and a next-id string through the protocol
 * stream. WriteTo emits the list under tag 0 and the string under tag 1, and ReadFrom reads them
 * back under the same tags. Display prints them in that order.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	public sealed class DiscoveryNewsIdListRsp :  ProtocolStruct 
	{
		string sNextNewsID_ = string.Empty;

		public DiscoveryNewsIdListRsp()
		{
		}

		public List<NewsDesc> vtId  { get;set;} = null;
		
		public string sNextNewsID
		{
			get { return sNextNewsID_;}
			set { sNextNewsID_ = value;} 
		}

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream __os = new ProtocolEncodeStream(es);
			__os.Write<NewsDesc>(vtId, 0);
			__os.Write(sNextNewsID_, 1);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			vtId = _is.Read<NewsDesc>(vtId, 0, false);
			sNextNewsID = _is.Read(sNextNewsID, 1, false);
		}

		public override void Display( StringBuilder _os, int _level )
		{
			ProtocolDisplayer ds = new ProtocolDisplayer(_os, _level);
			ds.Display<NewsDesc>(vtId, "vtId");
			ds.Display(sNextNewsID_, "sNextNewsID");

		}

	}
}
