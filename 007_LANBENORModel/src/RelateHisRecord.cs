/*
 * Record of one related security: code and name strings under tags 0 and 1 and two floats under
 * tags 2 and 3, encoded, decoded and displayed in that order.
 */
using System.Text;

namespace LANBENOR.Model
{
	public sealed class RelateHisRecord : LANBENOR.Core.Protocol.ProtocolStruct
	{
		private string relateSecCode = string.Empty;
		private string relateSecName = string.Empty;
		/// <summary>
		/// Both float fields default to 0 until set or decoded.
		/// </summary>
		private float relateRise;
		private float relateScore;
		public RelateHisRecord()
		{
		}
		public string sRelateSecCode
		{
			get
			{
				return this.relateSecCode;
			}
			set
			{
				this.relateSecCode = value;
			}
		}
		public string sRelateSecName
		{
			get
			{
				return this.relateSecName;
			}
			set
			{
				this.relateSecName = value;
			}
		}
		public float fRelateRise
		{
			get
			{
				return this.relateRise;
			}
			set
			{
				this.relateRise = value;
			}
		}
		public float fRelateScore
		{
			get
			{
				return this.relateScore;
			}
			set
			{
				this.relateScore = value;
			}
		}
		/// <summary>
		/// Each field goes out with its own tag, so reordering these lines alone does not change
		/// where a reader finds a value; changing a tag number does.
		/// </summary>
		public override void WriteTo(LANBENOR.Core.Protocol.ProtocolEncodeStream es)
		{
			LANBENOR.Core.Protocol.ProtocolEncodeStream _os = new LANBENOR.Core.Protocol.ProtocolEncodeStream(es);
			_os.Write(this.sRelateSecCode, 0);
			_os.Write(this.sRelateSecName, 1);
			_os.Write(this.fRelateRise, 2);
			_os.Write(this.fRelateScore, 3);
		}
		/// <summary>
		/// Every Read gets the current value as its first argument and false as its last, and the
		/// result overwrites the field.
		/// </summary>
		public override void ReadFrom(LANBENOR.Core.Protocol.ProtocolDecodeStream _is)
		{
			this.sRelateSecCode = _is.Read(this.sRelateSecCode, 0, false);
			this.sRelateSecName = _is.Read(this.sRelateSecName, 1, false);
			this.fRelateRise = _is.Read(this.fRelateRise, 2, false);
			this.fRelateScore = _is.Read(this.fRelateScore, 3, false);
		}
		/// <summary>
		/// Fields are printed in the same order as their tags.
		/// </summary>
		public override void Display(System.Text.StringBuilder _os, int _level)
		{
			LANBENOR.Core.Protocol.ProtocolDisplayer protocolDisplayer = new LANBENOR.Core.Protocol.ProtocolDisplayer(_os, _level);
			protocolDisplayer.Display(this.sRelateSecCode, l.ej(1628122449));
			protocolDisplayer.Display(this.sRelateSecName, l.ej(1628122428));
			protocolDisplayer.Display(this.fRelateRise, l.ej(1628122407));
			protocolDisplayer.Display(this.fRelateScore, l.ej(1628105037));
		}
	}
}
