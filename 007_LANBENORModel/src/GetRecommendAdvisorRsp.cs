/*
 * Response message holding one list of InvestAdvisor, which the file refers to as Advisor through
 * a using alias. The list goes on the stream as a single field under tag 0, is read back from it,
 * and is printed as vItem.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;
using Advisor = LANBENOR.Model.InvestAdvisor;
namespace LANBENOR.Model
{
	public sealed class GetRecommendAdvisorRsp : ProtocolStruct
	{
		private List<Advisor> items;
		public List<Advisor> vItem
		{
			get
			{
				return items;
			}
			set
			{
				items = value;
			}
		}
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream protocolEncodeStream = new ProtocolEncodeStream(es);
			protocolEncodeStream.Write<Advisor>(vItem, 0);
		}
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// The current list, null on a new object, is passed to Read and the returned list
			// replaces it.
			vItem = _is.Read<Advisor>(vItem, 0, false);
		}
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer protocolDisplayer = new ProtocolDisplayer(_os, _level);
			protocolDisplayer.Display<Advisor>(vItem, "vItem");
		}
	}
}
