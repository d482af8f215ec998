/*
 * Carries a list of NewsDesc entries and a next-id string through the protocol stream. WriteTo
 * emits the list under tag 0 and the string under tag 1, and ReadFrom reads them back under the
 * same tags. Display prints them in that order; the list starts null.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	public sealed class DiscoveryNewsContentRsp :  ProtocolStruct 
	{
		string sNextNewsID_ = string.Empty;

		public DiscoveryNewsContentRsp()
		{
		}

		public List<NewsDesc> vtNewsDesc  { get;set;} = null;
		
		public string sNextNewsID
		{
			get { return sNextNewsID_;}
			set { sNextNewsID_ = value;} 
		}

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream __os = new ProtocolEncodeStream(es);
			__os.Write<NewsDesc>(vtNewsDesc, 0);
			__os.Write(sNextNewsID_, 1);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			vtNewsDesc = _is.Read<NewsDesc>(vtNewsDesc, 0, false);
			sNextNewsID = _is.Read(sNextNewsID, 1, false);
		}

		public override void Display( StringBuilder _os, int _level )
		{
			ProtocolDisplayer ds = new ProtocolDisplayer(_os, _level);
			ds.Display<NewsDesc>(vtNewsDesc, "vtNewsDesc");
			ds.Display(sNextNewsID_, "sNextNewsID");

		}

	}
}
