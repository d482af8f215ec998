/*
 * A request record of a key string and an integer type, written under tags 0 and 1, read back from
 * the same tags and shown by property name.
 */
using LANBENOR.Core.Protocol;
using System.Text;
namespace LANBENOR.Model
{
	public sealed class DtCodeNameReq : ProtocolStruct
	{
		public DtCodeNameReq()
		{
		}
		private string key = string.Empty;
		public string sKey
		{
			get
			{
				return this.key;
			}
			set
			{
				this.key = value;
			}
		}
		/// <summary>
		/// The property name eSTSecType, not the field name, is the label Display prints; the value
		/// travels as a plain int under tag 1.
		/// </summary>
		private int secType;
		public int eSTSecType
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
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream stream = new ProtocolEncodeStream(es);
			stream.Write(this.sKey, 0);
			stream.Write(this.eSTSecType, 1);
		}
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.sKey = _is.Read(this.sKey, 0, false);
			this.eSTSecType = _is.Read(this.eSTSecType, 1, false);
		}
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer procketProtocolDisplayer = new ProtocolDisplayer(_os, _level);
			procketProtocolDisplayer.Display(this.sKey, "sKey");
			procketProtocolDisplayer.Display(this.eSTSecType, "eSTSecType");
		}
	}
}
