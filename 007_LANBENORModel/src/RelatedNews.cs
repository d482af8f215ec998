/*
 * News reference holding an ID string and a title string under tags 0 and 1, encoded, decoded and
 * displayed in that order.
 */
using System.Text;

namespace LANBENOR.Model
{
	public sealed class RelatedNews : LANBENOR.Core.Protocol.ProtocolStruct
	{
		/// <summary>
		/// Both strings start empty rather than null.
		/// </summary>
		private string newsId = string.Empty;
		private string title = string.Empty;
		public RelatedNews()
		{
		}
		public string sNewsId
		{
			get
			{
				return this.newsId;
			}
			set
			{
				this.newsId = value;
			}
		}
		public string sTitle
		{
			get
			{
				return this.title;
			}
			set
			{
				this.title = value;
			}
		}
		/// <summary>
		/// sNewsId goes under tag 0 and sTitle under tag 1; ReadFrom must use the same pairing.
		/// </summary>
		public override void WriteTo(LANBENOR.Core.Protocol.ProtocolEncodeStream es)
		{
			LANBENOR.Core.Protocol.ProtocolEncodeStream _os = new LANBENOR.Core.Protocol.ProtocolEncodeStream(es);
			_os.Write(this.sNewsId, 0);
			_os.Write(this.sTitle, 1);
		}
		public override void ReadFrom(LANBENOR.Core.Protocol.ProtocolDecodeStream _is)
		{
			this.sNewsId = _is.Read(this.sNewsId, 0, false);
			this.sTitle = _is.Read(this.sTitle, 1, false);
		}
		public override void Display(System.Text.StringBuilder _os, int _level)
		{
			LANBENOR.Core.Protocol.ProtocolDisplayer protocolDisplayer = new LANBENOR.Core.Protocol.ProtocolDisplayer(_os, _level);
			// Passes the same l.ej argument that RefreshSecInfo uses for its sNewsId.
			protocolDisplayer.Display(this.sNewsId, l.ej(1628049868));
			protocolDisplayer.Display(this.sTitle, l.ej(1628061802));
		}
	}
}
