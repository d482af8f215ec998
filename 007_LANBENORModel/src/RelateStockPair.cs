/*
 * Describes a related pair of securities: two strings identifying one security, a float, a nested
 * LimitRelateInfo struct, an integer, another float and two more strings. WriteTo writes all eight
 * under tags 0 to 7, ReadFrom reads them back under the same tags, and Display prints them in tag
 * order. Only the nested struct is decoded without passing its current value.
 */
using System.Text;

namespace LANBENOR.Model
{
	public sealed class RelateStockPair : LANBENOR.Core.Protocol.ProtocolStruct
	{
		private string limitSecCode = string.Empty;
		private string limitSecName = string.Empty;
		private float rise;
		/// <summary>
		/// The one reference-type field without an initializer, so it is null until set or decoded;
		/// the four strings start empty.
		/// </summary>
		private LimitRelateInfo limitRelateInfo;
		/// <summary>
		/// Backs the property iContinue; the differing names have no effect on encoding, which uses
		/// tag 4.
		/// </summary>
		private int continueDays;
		private float now;
		private string reason = string.Empty;
		private string limitWind = string.Empty;
		public RelateStockPair()
		{
		}
		public string sLimitSecCode
		{
			get
			{
				return this.limitSecCode;
			}
			set
			{
				this.limitSecCode = value;
			}
		}
		public string sLimitSecName
		{
			get
			{
				return this.limitSecName;
			}
			set
			{
				this.limitSecName = value;
			}
		}
		public float fRise
		{
			get
			{
				return this.rise;
			}
			set
			{
				this.rise = value;
			}
		}
		public LimitRelateInfo stLimitRelateInfo
		{
			get
			{
				return this.limitRelateInfo;
			}
			set
			{
				this.limitRelateInfo = value;
			}
		}
		public int iContinue
		{
			get
			{
				return this.continueDays;
			}
			set
			{
				this.continueDays = value;
			}
		}
		public float fNow
		{
			get
			{
				return this.now;
			}
			set
			{
				this.now = value;
			}
		}
		public string sReason
		{
			get
			{
				return this.reason;
			}
			set
			{
				this.reason = value;
			}
		}
		public string sLimitWind
		{
			get
			{
				return this.limitWind;
			}
			set
			{
				this.limitWind = value;
			}
		}
		/// <summary>
		/// Tags 0 to 7 are assigned in declaration order of the properties; a new field needs tag 8
		/// or higher here and the same number in ReadFrom.
		/// </summary>
		public override void WriteTo(LANBENOR.Core.Protocol.ProtocolEncodeStream es)
		{
			LANBENOR.Core.Protocol.ProtocolEncodeStream _os = new LANBENOR.Core.Protocol.ProtocolEncodeStream(es);
			_os.Write(this.sLimitSecCode, 0);
			_os.Write(this.sLimitSecName, 1);
			_os.Write(this.fRise, 2);
			_os.Write(this.stLimitRelateInfo, 3);
			_os.Write(this.iContinue, 4);
			_os.Write(this.fNow, 5);
			_os.Write(this.sReason, 6);
			_os.Write(this.sLimitWind, 7);
		}
		public override void ReadFrom(LANBENOR.Core.Protocol.ProtocolDecodeStream _is)
		{
			this.sLimitSecCode = _is.Read(this.sLimitSecCode, 0, false);
			this.sLimitSecName = _is.Read(this.sLimitSecName, 1, false);
			this.fRise = _is.Read(this.fRise, 2, false);
			// Read of the nested struct takes no current value, so stLimitRelateInfo is replaced
			// by whatever Read returns for tag 3.
			this.stLimitRelateInfo = _is.Read<LimitRelateInfo>(3, false);
			this.iContinue = _is.Read(this.iContinue, 4, false);
			this.fNow = _is.Read(this.fNow, 5, false);
			this.sReason = _is.Read(this.sReason, 6, false);
			this.sLimitWind = _is.Read(this.sLimitWind, 7, false);
		}
		/// <summary>
		/// One displayer prints all eight fields at the same indent level, the nested struct
		/// through the generic overload.
		/// </summary>
		public override void Display(System.Text.StringBuilder _os, int _level)
		{
			LANBENOR.Core.Protocol.ProtocolDisplayer protocolDisplayer = new LANBENOR.Core.Protocol.ProtocolDisplayer(_os, _level);
			protocolDisplayer.Display(this.sLimitSecCode, l.ej(1628105119));
			protocolDisplayer.Display(this.sLimitSecName, l.ej(1628105099));
			protocolDisplayer.Display(this.fRise, l.ej(1628073365));
			protocolDisplayer.Display<LimitRelateInfo>(this.stLimitRelateInfo, l.ej(1628122375));
			protocolDisplayer.Display(this.iContinue, l.ej(1628053184));
			protocolDisplayer.Display(this.fNow, l.ej(1628073376));
			protocolDisplayer.Display(this.sReason, l.ej(1628071968));
			protocolDisplayer.Display(this.sLimitWind, l.ej(1628122607));
		}
	}
}
