/*
 * Carries a Subnation struct and a list of PoilistNode entries through the protocol stream, under
 * tags 0 and 1 in both WriteTo and ReadFrom, and Display prints both by name. Both start null, and
 * the constructor leaves them that way.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	public sealed class Details :  ProtocolStruct 
	{

		public Details()
		{
		}

		public Subnation subnation  { get;set;} = null;

		public List<PoilistNode> poilist  { get;set;} = null;

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream __os = new ProtocolEncodeStream(es);
			__os.Write((ProtocolStruct)subnation, 0);
			__os.Write<PoilistNode>(poilist, 1);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			subnation = _is.Read<Subnation>(0, false);
			poilist = _is.Read<PoilistNode>(poilist, 1, false);
		}

		public override void Display( StringBuilder _os, int _level )
		{
			ProtocolDisplayer ds = new ProtocolDisplayer(_os, _level);
			ds.Display<Subnation>(subnation, "subnation");
			ds.Display<PoilistNode>(poilist, "poilist");

		}

	}
}
