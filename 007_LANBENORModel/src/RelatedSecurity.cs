/*
 * Identifies one related security by three strings, sName, sCode and sDtCode, written under tags
 * 0, 1 and 2, read back under the same tags and printed in that order.
 */
using System.Text;

namespace LANBENOR.Model
{
	public sealed class RelatedSecurity : LANBENOR.Core.Protocol.ProtocolStruct
	{
		/// <summary>
		/// All three strings start empty, so a new instance encodes three empty strings.
		/// </summary>
		private string name = string.Empty;
		private string code = string.Empty;
		private string dtCode = string.Empty;
		public RelatedSecurity()
		{
		}
		public string sName
		{
			get
			{
				return this.name;
			}
			set
			{
				this.name = value;
			}
		}
		public string sCode
		{
			get
			{
				return this.code;
			}
			set
			{
				this.code = value;
			}
		}
		public string sDtCode
		{
			get
			{
				return this.dtCode;
			}
			set
			{
				this.dtCode = value;
			}
		}
		/// <summary>
		/// Tag numbers follow the property order; changing one here without the matching Read
		/// breaks round-tripping.
		/// </summary>
		public override void WriteTo(LANBENOR.Core.Protocol.ProtocolEncodeStream es)
		{
			LANBENOR.Core.Protocol.ProtocolEncodeStream _os = new LANBENOR.Core.Protocol.ProtocolEncodeStream(es);
			_os.Write(this.sName, 0);
			_os.Write(this.sCode, 1);
			_os.Write(this.sDtCode, 2);
		}
		/// <summary>
		/// Each Read passes the current value first and false last, and the result replaces the
		/// field.
		/// </summary>
		public override void ReadFrom(LANBENOR.Core.Protocol.ProtocolDecodeStream _is)
		{
			this.sName = _is.Read(this.sName, 0, false);
			this.sCode = _is.Read(this.sCode, 1, false);
			this.sDtCode = _is.Read(this.sDtCode, 2, false);
		}
		/// <summary>
		/// A single displayer prints the three fields at the caller's level.
		/// </summary>
		public override void Display(System.Text.StringBuilder _os, int _level)
		{
			LANBENOR.Core.Protocol.ProtocolDisplayer protocolDisplayer = new LANBENOR.Core.Protocol.ProtocolDisplayer(_os, _level);
			protocolDisplayer.Display(this.sName, l.ej(1628063546));
			protocolDisplayer.Display(this.sCode, l.ej(1628063243));
			protocolDisplayer.Display(this.sDtCode, l.ej(1628102293));
		}
	}
}
