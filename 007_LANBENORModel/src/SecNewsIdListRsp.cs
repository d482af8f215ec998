/*
 * Carries a list of NewsDesc entries under tag 0. Despite its id-style property name, each element
 * is a full NewsDesc, the same element type that SecNewsContentRsp uses.
 */
using LANBENOR.Core.Protocol;
using System.Text;
namespace LANBENOR.Model
{
	public sealed class SecNewsIdListRsp : ProtocolStruct
	{
		/// <summary>
		/// Null until it is assigned or decoded.
		/// </summary>
		private System.Collections.Generic.List<NewsDesc> idList;

		public System.Collections.Generic.List<NewsDesc> vtId
		{
			get
			{
				return this.idList;
			}
			set
			{
				this.idList = value;
			}
		}

		public override void WriteTo(ProtocolEncodeStream es)
		{
			new ProtocolEncodeStream(es).Write<NewsDesc>(this.vtId, 0);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.vtId = _is.Read<NewsDesc>(this.vtId, 0, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			new ProtocolDisplayer(_os, _level).Display<NewsDesc>(this.vtId, l.ej(1628075435));
		}
	}
}
