/*
 * Response message holding a dictionary from long keys to int values as one field under tag 0. It
 * is written, read back and printed under the name mRelation.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
	public sealed class GetRelationBatchRsp : ProtocolStruct
	{
		private Dictionary<long, int> relations;
		public Dictionary<long, int> mRelation
		{
			get
			{
				return relations;
			}
			set
			{
				relations = value;
			}
		}
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream protocolEncodeStream = new ProtocolEncodeStream(es);
			protocolEncodeStream.Write<long, int>(mRelation, 0);
		}
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// The current map, null on a new object, is passed in with tag 0, and the returned
			// dictionary replaces it.
			mRelation = _is.Read<long, int>(mRelation, 0, false);
		}
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer protocolDisplayer = new ProtocolDisplayer(_os, _level);
			protocolDisplayer.Display<long, int>(mRelation, "mRelation");
		}
	}
}
