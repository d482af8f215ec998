/*
 * Carries one code's entry as a ProtocolStruct made of two strings, two int signals, two floats
 * and two LongShortTag values. WriteTo, ReadFrom and Display all walk the same eight fields in the
 * same order. Tags 0 to 7 pair each field between encode and decode. Adding or moving a field
 * therefore means updating all three methods while keeping every existing tag unchanged.
 */
using System.Text;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
	public sealed class StCodeChance : ProtocolStruct
	{
		/// <summary>
		/// The two strings start empty rather than null; the numeric fields start at 0 and the
		/// LongShortTag fields at their type's default.
		/// </summary>
		private string m_sName = string.Empty;
		private string m_sCode = string.Empty;
		private int m_eBullBearSig;
		private int m_eTrSig;
		private float m_fNow;
		private float m_fChg;
		private LongShortTag m_stShortTag;
		private LongShortTag m_stLongTag;
		public string sName
		{
			get
			{
				return this.m_sName;
			}
			set
			{
				this.m_sName = value;
			}
		}
		public string sCode
		{
			get
			{
				return this.m_sCode;
			}
			set
			{
				this.m_sCode = value;
			}
		}
		public int eBullBearSig
		{
			get
			{
				return this.m_eBullBearSig;
			}
			set
			{
				this.m_eBullBearSig = value;
			}
		}
		public int eTrSig
		{
			get
			{
				return this.m_eTrSig;
			}
			set
			{
				this.m_eTrSig = value;
			}
		}
		public float fNow
		{
			get
			{
				return this.m_fNow;
			}
			set
			{
				this.m_fNow = value;
			}
		}
		public float fChg
		{
			get
			{
				return this.m_fChg;
			}
			set
			{
				this.m_fChg = value;
			}
		}
		public LongShortTag stShortTag
		{
			get
			{
				return this.m_stShortTag;
			}
			set
			{
				this.m_stShortTag = value;
			}
		}
		public LongShortTag stLongTag
		{
			get
			{
				return this.m_stLongTag;
			}
			set
			{
				this.m_stLongTag = value;
			}
		}
		public override void WriteTo(ProtocolEncodeStream es)
		{
			// Wraps the incoming stream in a new ProtocolEncodeStream and writes through the
			// wrapper, passing each value with its tag number.
			ProtocolEncodeStream protocolEncodeStream = new ProtocolEncodeStream(es);
			protocolEncodeStream.Write(this.sName, 0);
			protocolEncodeStream.Write(this.sCode, 1);
			protocolEncodeStream.Write(this.eBullBearSig, 2);
			protocolEncodeStream.Write(this.eTrSig, 3);
			protocolEncodeStream.Write(this.fNow, 4);
			protocolEncodeStream.Write(this.fChg, 5);
			protocolEncodeStream.Write(this.stShortTag, 6);
			protocolEncodeStream.Write(this.stLongTag, 7);
		}
		/// <summary>
		/// Reads each field by the tag WriteTo used and overwrites it. The string, int and float
		/// reads receive the field's current value. The LongShortTag reads receive only the tag.
		/// </summary>
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.sName = _is.Read(this.sName, 0, false);
			this.sCode = _is.Read(this.sCode, 1, false);
			this.eBullBearSig = _is.Read(this.eBullBearSig, 2, false);
			this.eTrSig = _is.Read(this.eTrSig, 3, false);
			this.fNow = _is.Read(this.fNow, 4, false);
			this.fChg = _is.Read(this.fChg, 5, false);
			this.stShortTag = _is.Read<LongShortTag>(6, false);
			this.stLongTag = _is.Read<LongShortTag>(7, false);
		}
		public override void Display(StringBuilder _os, int _level)
		{
			// Appends each field to _os under its own name at the given _level, in tag order.
			ProtocolDisplayer protocolDisplayer = new ProtocolDisplayer(_os, _level);
			protocolDisplayer.Display(this.sName, "sName");
			protocolDisplayer.Display(this.sCode, "sCode");
			protocolDisplayer.Display(this.eBullBearSig, "eBullBearSig");
			protocolDisplayer.Display(this.eTrSig, "eTrSig");
			protocolDisplayer.Display(this.fNow, "fNow");
			protocolDisplayer.Display(this.fChg, "fChg");
			protocolDisplayer.Display<LongShortTag>(this.stShortTag, "stShortTag");
			protocolDisplayer.Display<LongShortTag>(this.stLongTag, "stLongTag");
		}
	}
}
