/*
 * Describes a list header: an integer list type and a name, written and read under tags 0 and 1
 * and displayed in that order.
 */
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
	public sealed class FeedInvestListHead : ProtocolStruct
	{
		private int listType;
		/// <summary>
		/// The name starts as string.Empty and the type starts at zero, so an unset head carries a
		/// zero type and an empty name.
		/// </summary>
		private string listName = string.Empty;
		public int iListType
		{
			get
			{
				return this.listType;
			}
			set
			{
				this.listType = value;
			}
		}
		public string sListName
		{
			get
			{
				return this.listName;
			}
			set
			{
				this.listName = value;
			}
		}
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream protocolEncodeStream = new ProtocolEncodeStream(es);
			protocolEncodeStream.Write(this.iListType, 0);
			protocolEncodeStream.Write(this.sListName, 1);
		}
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.iListType = _is.Read(this.iListType, 0, false);
			this.sListName = _is.Read(this.sListName, 1, false);
		}
		public override void Display(System.Text.StringBuilder _os, int _level)
		{
			ProtocolDisplayer protocolDisplayer = new ProtocolDisplayer(_os, _level);
			protocolDisplayer.Display(this.iListType, l.ej(1628057497));
			protocolDisplayer.Display(this.sListName, l.ej(1628057481));
		}
	}
}
