/*
 * Response holding a list of SecUpdowns entries under tag 0 and an integer update time under tag
 * 1, encoded, decoded and displayed in that order.
 */
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
	public sealed class RelateStocksUpdownsRsp : LANBENOR.Core.Protocol.ProtocolStruct
	{
		/// <summary>
		/// Null by default; the update time defaults to 0.
		/// </summary>
		private System.Collections.Generic.List<SecUpdowns> secUpdowns;
		private int updateTime;
		public RelateStocksUpdownsRsp()
		{
		}
		public System.Collections.Generic.List<SecUpdowns> vtSecUpdowns
		{
			get
			{
				return this.secUpdowns;
			}
			set
			{
				this.secUpdowns = value;
			}
		}
		public int iUpdateTime
		{
			get
			{
				return this.updateTime;
			}
			set
			{
				this.updateTime = value;
			}
		}
		/// <summary>
		/// The list is written before the integer, each under its own tag.
		/// </summary>
		public override void WriteTo(LANBENOR.Core.Protocol.ProtocolEncodeStream es)
		{
			LANBENOR.Core.Protocol.ProtocolEncodeStream _os = new LANBENOR.Core.Protocol.ProtocolEncodeStream(es);
			_os.Write<SecUpdowns>(this.vtSecUpdowns, 0);
			_os.Write(this.iUpdateTime, 1);
		}
		/// <summary>
		/// Both reads pass the field's current value, and each result overwrites the field.
		/// </summary>
		public override void ReadFrom(LANBENOR.Core.Protocol.ProtocolDecodeStream _is)
		{
			this.vtSecUpdowns = _is.Read<SecUpdowns>(this.vtSecUpdowns, 0, false);
			this.iUpdateTime = _is.Read(this.iUpdateTime, 1, false);
		}
		public override void Display(System.Text.StringBuilder _os, int _level)
		{
			LANBENOR.Core.Protocol.ProtocolDisplayer protocolDisplayer = new LANBENOR.Core.Protocol.ProtocolDisplayer(_os, _level);
			protocolDisplayer.Display<SecUpdowns>(this.vtSecUpdowns, l.ej(1628122564));
			protocolDisplayer.Display(this.iUpdateTime, l.ej(1628064615));
		}
	}
}
