/*
 * Packs a version number, a message string and a forced red-dot flag stored as an int into tags 0,
 * 1 and 2, with ReadFrom reading the same tags back and Display printing each by property name.
 */
using LANBENOR.Core.Protocol;
using System.Text;
namespace LANBENOR.Model
{
	public sealed class DtActivityInfo : ProtocolStruct
	{
		public DtActivityInfo()
		{
		}
		private int version;
		public int iVersion
		{
			get
			{
				return this.version;
			}
			set
			{
				this.version = value;
			}
		}
		private string msg = string.Empty;
		public string sMsg
		{
			get
			{
				return this.msg;
			}
			set
			{
				this.msg = value;
			}
		}
		/// <summary>
		/// Held as an int, not a bool; the class gives no meaning to particular values.
		/// </summary>
		private int forceRedDot;
		public int iForceRedDot
		{
			get
			{
				return this.forceRedDot;
			}
			set
			{
				this.forceRedDot = value;
			}
		}
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream stream = new ProtocolEncodeStream(es);
			stream.Write(this.iVersion, 0);
			stream.Write(this.sMsg, 1);
			stream.Write(this.iForceRedDot, 2);
		}
		/// <summary>
		/// The tags here must stay 0, 1 and 2, in step with WriteTo.
		/// </summary>
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.iVersion = _is.Read(this.iVersion, 0, false);
			this.sMsg = _is.Read(this.sMsg, 1, false);
			this.iForceRedDot = _is.Read(this.iForceRedDot, 2, false);
		}
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer procketProtocolDisplayer = new ProtocolDisplayer(_os, _level);
			procketProtocolDisplayer.Display(this.iVersion, "iVersion");
			procketProtocolDisplayer.Display(this.sMsg, "sMsg");
			procketProtocolDisplayer.Display(this.iForceRedDot, "iForceRedDot");
		}
	}
}
