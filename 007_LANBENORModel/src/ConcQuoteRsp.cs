/*
 * Response wrapping the ConcQuoteDesc quotes in a list under tag 0. The list is null until it is
 * assigned or decoded. ReadFrom sets it to what the stream yields for tag 0.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
    /// <summary>
    /// 概念行情返回
    /// </summary>
  public sealed class ConcQuoteRsp:ProtocolStruct
    {
        /// <summary>
        /// 概念行情
        /// </summary>
        public List<ConcQuoteDesc> vConcQuoteDesc { get; set; }

			public override void WriteTo(ProtocolEncodeStream es)
			{
				ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
				// The cast to ICollection<ConcQuoteDesc>, together with the explicit element type,
				// matches the collection form of Write.
				_os.Write<ConcQuoteDesc>((ICollection<ConcQuoteDesc>) this.vConcQuoteDesc, 0);
			}

			public override void ReadFrom(ProtocolDecodeStream _is)
			{
				vConcQuoteDesc = _is.Read<ConcQuoteDesc>(vConcQuoteDesc, 0, false);
			}

			public override void Display(StringBuilder _os, int _level)
			{
				ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
				_ds.Display<ConcQuoteDesc>(this.vConcQuoteDesc, "vConcQuoteDesc");
			}
  }
}
