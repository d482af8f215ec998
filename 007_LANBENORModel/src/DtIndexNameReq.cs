/*
 * A request record with one string, sIndex, written, read and displayed under tag 0.
 */
using LANBENOR.Core.Protocol;
using System.Text;
namespace LANBENOR.Model
{
	public sealed class DtIndexNameReq : ProtocolStruct
	{
		public DtIndexNameReq()
		{
		}
		/// <summary>
		/// Starts as an empty string, so an unset request still sends a string value at tag 0.
		/// </summary>
		private string index = string.Empty;
		public string sIndex
		{
			get
			{
				return this.index;
			}
			set
			{
				this.index = value;
			}
		}
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream stream = new ProtocolEncodeStream(es);
			stream.Write(this.sIndex, 0);
		}
		/// <summary>
		/// ReadFrom replaces sIndex with whatever Read returns for tag 0.
		/// </summary>
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.sIndex = _is.Read(this.sIndex, 0, false);
		}
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer procketProtocolDisplayer = new ProtocolDisplayer(_os, _level);
			procketProtocolDisplayer.Display(this.sIndex, "sIndex");
		}
	}
}
