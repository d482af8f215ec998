/*
 * A response record with the same two string fields and tags as DtCodeNameRsp: sUtf8Name at tag 0
 * and sDtSecCode at tag 1.
 */
using LANBENOR.Core.Protocol;
using System.Text;
namespace LANBENOR.Model
{
	public sealed class DtIndexNameRsp : ProtocolStruct
	{
		public DtIndexNameRsp()
		{
		}
		private string utf8Name = string.Empty;
		public string sUtf8Name
		{
			get
			{
				return this.utf8Name;
			}
			set
			{
				this.utf8Name = value;
			}
		}
		private string dtSecCode = string.Empty;
		public string sDtSecCode
		{
			get
			{
				return this.dtSecCode;
			}
			set
			{
				this.dtSecCode = value;
			}
		}
		/// <summary>
		/// Tag 0 then tag 1 here must match ReadFrom below; the class shares no code with
		/// DtCodeNameRsp, so a change to one leaves the other as it is.
		/// </summary>
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream stream = new ProtocolEncodeStream(es);
			stream.Write(this.sUtf8Name, 0);
			stream.Write(this.sDtSecCode, 1);
		}
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.sUtf8Name = _is.Read(this.sUtf8Name, 0, false);
			this.sDtSecCode = _is.Read(this.sDtSecCode, 1, false);
		}
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer procketProtocolDisplayer = new ProtocolDisplayer(_os, _level);
			procketProtocolDisplayer.Display(this.sUtf8Name, "sUtf8Name");
			procketProtocolDisplayer.Display(this.sDtSecCode, "sDtSecCode");
		}
	}
}
