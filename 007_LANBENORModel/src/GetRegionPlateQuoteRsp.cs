/*
 * Response message holding a dictionary from string keys to SecMapPlateQuote values. The whole map
 * is one field under tag 0, and it is written, read and printed as a unit.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
	public sealed class GetRegionPlateQuoteRsp : ProtocolStruct
	{
		private Dictionary<string, SecMapPlateQuote> plates;
		public Dictionary<string, SecMapPlateQuote> mPlate
		{
			get
			{
				return plates;
			}
			set
			{
				plates = value;
			}
		}
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream protocolEncodeStream = new ProtocolEncodeStream(es);
			// The map uses the two-type-argument Write overload, so keys go out as strings and
			// values as SecMapPlateQuote structures.
			protocolEncodeStream.Write<string, SecMapPlateQuote>(mPlate, 0);
		}
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// The field starts null. Read receives it with tag 0, and the dictionary it returns
			// replaces mPlate.
			mPlate = _is.Read<string, SecMapPlateQuote>(mPlate, 0, false);
		}
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer protocolDisplayer = new ProtocolDisplayer(_os, _level);
			protocolDisplayer.Display<string, SecMapPlateQuote>(mPlate, "mPlate");
		}
	}
}
