/*
 * Response holding the index series as a list of ConcIndexDesc under tag 0. The list has no
 * initializer, so it is null before ReadFrom or an assignment. ReadFrom replaces it with the list
 * the stream returns for tag 0. Display hands the list to the displayer under the name
 * vConcIndexDesc.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
	/// <summary>
	/// 概念指数走势应答
	/// </summary>
  public sealed class ConcIndexRsp:ProtocolStruct
  {		
			public List<ConcIndexDesc> vConcIndexDesc{get;set;}

			public override void WriteTo(ProtocolEncodeStream es)
			{
				ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
				_os.Write<ConcIndexDesc>((ICollection<ConcIndexDesc>) this.vConcIndexDesc, 0);
			}

			public override void ReadFrom(ProtocolDecodeStream _is)
			{
				vConcIndexDesc = _is.Read<ConcIndexDesc>(vConcIndexDesc, 0, false);
			}

			public override void Display(StringBuilder _os, int _level)
			{
				ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
				_ds.Display<ConcIndexDesc>(this.vConcIndexDesc, "vConcIndexDesc");
			}
		}
}
