/*
 * Holds a request made of a list of string ids and two int selectors, and moves it into and out of
 * the tagged protocol stream. WriteTo, ReadFrom and Display handle the three fields in the same
 * order, using tags 0, 1 and 2. A field added to one of these methods needs the same tag in the
 * other two.
 */
using LANBENOR.Core.Protocol;
using System.Text;
namespace LANBENOR.Model
{
	public sealed class SecNewsContentReq : ProtocolStruct
	{
		/// <summary>
		/// Starts as null until it is set or read. vtId returns and replaces this same field.
		/// </summary>
		private System.Collections.Generic.List<string> idList;

		private int secType;

		private int newsType;

		public System.Collections.Generic.List<string> vtId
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

		public int eSecType
		{
			get
			{
				return this.secType;
			}
			set
			{
				this.secType = value;
			}
		}

		public int eNewsType
		{
			get
			{
				return this.newsType;
			}
			set
			{
				this.newsType = value;
			}
		}

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream protocolEncodeStream = new ProtocolEncodeStream(es);
			protocolEncodeStream.Write<string>(this.vtId, 0);
			protocolEncodeStream.Write(this.eSecType, 1);
			protocolEncodeStream.Write(this.eNewsType, 2);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.vtId = _is.Read<string>(this.vtId, 0, false);
			this.eSecType = _is.Read(this.eSecType, 1, false);
			this.eNewsType = _is.Read(this.eNewsType, 2, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer protocolDisplayer = new ProtocolDisplayer(_os, _level);
			protocolDisplayer.Display<string>(this.vtId, l.ej(1628075435));
			protocolDisplayer.Display(this.eSecType, l.ej(1628056740));
			protocolDisplayer.Display(this.eNewsType, l.ej(1628056756));
		}
	}
}
