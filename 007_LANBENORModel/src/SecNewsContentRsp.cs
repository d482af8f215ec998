/*
 * Wraps a single list of NewsDesc entries as a protocol struct, and encodes, decodes and displays
 * it under tag 0.
 */
using LANBENOR.Core.Protocol;
using System.Text;
namespace LANBENOR.Model
{
	public sealed class SecNewsContentRsp : ProtocolStruct
	{
		private System.Collections.Generic.List<NewsDesc> newsDescList;

		public System.Collections.Generic.List<NewsDesc> vtNewsDesc
		{
			get
			{
				return this.newsDescList;
			}
			set
			{
				this.newsDescList = value;
			}
		}

		public override void WriteTo(ProtocolEncodeStream es)
		{
			new ProtocolEncodeStream(es).Write<NewsDesc>(this.vtNewsDesc, 0);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// The field is passed into Read, and the list that Read returns is stored back in
			// vtNewsDesc.
			this.vtNewsDesc = _is.Read<NewsDesc>(this.vtNewsDesc, 0, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			new ProtocolDisplayer(_os, _level).Display<NewsDesc>(this.vtNewsDesc, l.ej(1628052096));
		}
	}
}
