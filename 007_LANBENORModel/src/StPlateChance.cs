/*
 * Carries one plate's entry as a ProtocolStruct. It holds name and code strings, an int signal,
 * several int counters, a long, many float figures, a list of StCodeChance entries and two
 * LongShortTag values. WriteTo, ReadFrom and Display visit all 25 fields in one order, tagged 0
 * through 24. The tag number is what links a field on encode to the same field on decode. The
 * StCodeChance list is handled under the single tag 20 through the generic list overloads.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
	public sealed class StPlateChance : ProtocolStruct
	{
		/// <summary>
		/// Both strings start empty rather than null; every other scalar starts at 0, and the list
		/// and tag fields start at their type's default.
		/// </summary>
		private string m_sPlateName = string.Empty;
		private string m_sPlateCode = string.Empty;
		private int m_ePlateSig;
		/// <summary>
		/// A float, like every fractional field here, so it holds about 7 significant digits; a
		/// value such as 1234.5678 may read back as 1234.568.
		/// </summary>
		private float m_dChanceStrength;
		private int m_iLimitUpCount;
		/// <summary>
		/// The counters are 32-bit ints, so values above 2,147,483,647 cannot be held; they use
		/// tags 4 to 8.
		/// </summary>
		private int m_iBear2BullCount;
		private int m_iBull2BearCount;
		private int m_iContinueBullCount;
		private int m_iContinueBearCount;
		private float m_fChg;
		private float m_fNetVolume;
		private float m_fNetMoney;
		private float m_fChgRatio;
		private float m_fHsl;
		private float m_f5DayChg;
		private float m_f10DayChg;
		private float m_f20DayChg;
		/// <summary>
		/// The only long field; lVol goes through the long overloads under tag 17, while fAmount
		/// next to it is a float.
		/// </summary>
		private long m_lVol;
		private float m_fAmount;
		private float m_fLTSZ;
		/// <summary>
		/// Null on a new instance, because nothing here creates the list; WriteTo at tag 20 passes
		/// whatever the property holds.
		/// </summary>
		private List<StCodeChance> m_vstCodeChance;
		/// <summary>
		/// Replaced by ReadFrom through tags 21 and 22; until then they hold their type's default.
		/// </summary>
		private LongShortTag m_stShortTag;
		private LongShortTag m_stLongTag;
		/// <summary>
		/// fZSZ and fAmountRatio follow the list and tag fields in order and take the last two
		/// tags, 23 and 24.
		/// </summary>
		private float m_fZSZ;
		private float m_fAmountRatio;
		public string sPlateName
		{
			get
			{
				return this.m_sPlateName;
			}
			set
			{
				this.m_sPlateName = value;
			}
		}
		public string sPlateCode
		{
			get
			{
				return this.m_sPlateCode;
			}
			set
			{
				this.m_sPlateCode = value;
			}
		}
		public int ePlateSig
		{
			get
			{
				return this.m_ePlateSig;
			}
			set
			{
				this.m_ePlateSig = value;
			}
		}
		public float dChanceStrength
		{
			get
			{
				return this.m_dChanceStrength;
			}
			set
			{
				this.m_dChanceStrength = value;
			}
		}
		public int iLimitUpCount
		{
			get
			{
				return this.m_iLimitUpCount;
			}
			set
			{
				this.m_iLimitUpCount = value;
			}
		}
		public int iBear2BullCount
		{
			get
			{
				return this.m_iBear2BullCount;
			}
			set
			{
				this.m_iBear2BullCount = value;
			}
		}
		public int iBull2BearCount
		{
			get
			{
				return this.m_iBull2BearCount;
			}
			set
			{
				this.m_iBull2BearCount = value;
			}
		}
		public int iContinueBullCount
		{
			get
			{
				return this.m_iContinueBullCount;
			}
			set
			{
				this.m_iContinueBullCount = value;
			}
		}
		public int iContinueBearCount
		{
			get
			{
				return this.m_iContinueBearCount;
			}
			set
			{
				this.m_iContinueBearCount = value;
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
		public float fNetVolume
		{
			get
			{
				return this.m_fNetVolume;
			}
			set
			{
				this.m_fNetVolume = value;
			}
		}
		public float fNetMoney
		{
			get
			{
				return this.m_fNetMoney;
			}
			set
			{
				this.m_fNetMoney = value;
			}
		}
		public float fChgRatio
		{
			get
			{
				return this.m_fChgRatio;
			}
			set
			{
				this.m_fChgRatio = value;
			}
		}
		public float fHsl
		{
			get
			{
				return this.m_fHsl;
			}
			set
			{
				this.m_fHsl = value;
			}
		}
		public float f5DayChg
		{
			get
			{
				return this.m_f5DayChg;
			}
			set
			{
				this.m_f5DayChg = value;
			}
		}
		public float f10DayChg
		{
			get
			{
				return this.m_f10DayChg;
			}
			set
			{
				this.m_f10DayChg = value;
			}
		}
		public float f20DayChg
		{
			get
			{
				return this.m_f20DayChg;
			}
			set
			{
				this.m_f20DayChg = value;
			}
		}
		public long lVol
		{
			get
			{
				return this.m_lVol;
			}
			set
			{
				this.m_lVol = value;
			}
		}
		public float fAmount
		{
			get
			{
				return this.m_fAmount;
			}
			set
			{
				this.m_fAmount = value;
			}
		}
		public float fLTSZ
		{
			get
			{
				return this.m_fLTSZ;
			}
			set
			{
				this.m_fLTSZ = value;
			}
		}
		/// <summary>
		/// Returns and stores the list reference itself, so changes a caller makes to that list
		/// appear in later WriteTo and Display calls.
		/// </summary>
		public List<StCodeChance> vstCodeChance
		{
			get
			{
				return this.m_vstCodeChance;
			}
			set
			{
				this.m_vstCodeChance = value;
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
		public float fZSZ
		{
			get
			{
				return this.m_fZSZ;
			}
			set
			{
				this.m_fZSZ = value;
			}
		}
		public float fAmountRatio
		{
			get
			{
				return this.m_fAmountRatio;
			}
			set
			{
				this.m_fAmountRatio = value;
			}
		}
		public override void WriteTo(ProtocolEncodeStream es)
		{
			// Tags run from 0 to 24 with none skipped or repeated, and ReadFrom uses the same
			// number for each field.
			ProtocolEncodeStream protocolEncodeStream = new ProtocolEncodeStream(es);
			protocolEncodeStream.Write(this.sPlateName, 0);
			protocolEncodeStream.Write(this.sPlateCode, 1);
			protocolEncodeStream.Write(this.ePlateSig, 2);
			protocolEncodeStream.Write(this.dChanceStrength, 3);
			protocolEncodeStream.Write(this.iLimitUpCount, 4);
			protocolEncodeStream.Write(this.iBear2BullCount, 5);
			protocolEncodeStream.Write(this.iBull2BearCount, 6);
			protocolEncodeStream.Write(this.iContinueBullCount, 7);
			protocolEncodeStream.Write(this.iContinueBearCount, 8);
			protocolEncodeStream.Write(this.fChg, 9);
			protocolEncodeStream.Write(this.fNetVolume, 10);
			protocolEncodeStream.Write(this.fNetMoney, 11);
			protocolEncodeStream.Write(this.fChgRatio, 12);
			protocolEncodeStream.Write(this.fHsl, 13);
			protocolEncodeStream.Write(this.f5DayChg, 14);
			protocolEncodeStream.Write(this.f10DayChg, 15);
			protocolEncodeStream.Write(this.f20DayChg, 16);
			protocolEncodeStream.Write(this.lVol, 17);
			protocolEncodeStream.Write(this.fAmount, 18);
			protocolEncodeStream.Write(this.fLTSZ, 19);
			// The whole list goes through the generic Write<StCodeChance> overload as one value
			// under tag 20.
			protocolEncodeStream.Write<StCodeChance>(this.vstCodeChance, 20);
			protocolEncodeStream.Write(this.stShortTag, 21);
			protocolEncodeStream.Write(this.stLongTag, 22);
			protocolEncodeStream.Write(this.fZSZ, 23);
			protocolEncodeStream.Write(this.fAmountRatio, 24);
		}
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// Every line assigns its field from the stream, so calling ReadFrom on a used instance
			// replaces all 25 values.
			this.sPlateName = _is.Read(this.sPlateName, 0, false);
			this.sPlateCode = _is.Read(this.sPlateCode, 1, false);
			this.ePlateSig = _is.Read(this.ePlateSig, 2, false);
			this.dChanceStrength = _is.Read(this.dChanceStrength, 3, false);
			this.iLimitUpCount = _is.Read(this.iLimitUpCount, 4, false);
			this.iBear2BullCount = _is.Read(this.iBear2BullCount, 5, false);
			this.iBull2BearCount = _is.Read(this.iBull2BearCount, 6, false);
			this.iContinueBullCount = _is.Read(this.iContinueBullCount, 7, false);
			this.iContinueBearCount = _is.Read(this.iContinueBearCount, 8, false);
			this.fChg = _is.Read(this.fChg, 9, false);
			this.fNetVolume = _is.Read(this.fNetVolume, 10, false);
			this.fNetMoney = _is.Read(this.fNetMoney, 11, false);
			this.fChgRatio = _is.Read(this.fChgRatio, 12, false);
			this.fHsl = _is.Read(this.fHsl, 13, false);
			this.f5DayChg = _is.Read(this.f5DayChg, 14, false);
			this.f10DayChg = _is.Read(this.f10DayChg, 15, false);
			this.f20DayChg = _is.Read(this.f20DayChg, 16, false);
			this.lVol = _is.Read(this.lVol, 17, false);
			this.fAmount = _is.Read(this.fAmount, 18, false);
			this.fLTSZ = _is.Read(this.fLTSZ, 19, false);
			// The list read is given the current list along with tag 20, and the returned list
			// replaces the field.
			this.vstCodeChance = _is.Read<StCodeChance>(this.vstCodeChance, 20, false);
			// The two tag structs are read by type and tag only, 21 and 22, with no current value
			// passed in.
			this.stShortTag = _is.Read<LongShortTag>(21, false);
			this.stLongTag = _is.Read<LongShortTag>(22, false);
			this.fZSZ = _is.Read(this.fZSZ, 23, false);
			this.fAmountRatio = _is.Read(this.fAmountRatio, 24, false);
		}
		public override void Display(StringBuilder _os, int _level)
		{
			// Appends all 25 fields by name to _os in tag order at the given _level; the list and
			// tag structs use the generic overloads.
			ProtocolDisplayer protocolDisplayer = new ProtocolDisplayer(_os, _level);
			protocolDisplayer.Display(this.sPlateName, "sPlateName");
			protocolDisplayer.Display(this.sPlateCode, "sPlateCode");
			protocolDisplayer.Display(this.ePlateSig, "ePlateSig");
			protocolDisplayer.Display(this.dChanceStrength, "dChanceStrength");
			protocolDisplayer.Display(this.iLimitUpCount, "iLimitUpCount");
			protocolDisplayer.Display(this.iBear2BullCount, "iBear2BullCount");
			protocolDisplayer.Display(this.iBull2BearCount, "iBull2BearCount");
			protocolDisplayer.Display(this.iContinueBullCount, "iContinueBullCount");
			protocolDisplayer.Display(this.iContinueBearCount, "iContinueBearCount");
			protocolDisplayer.Display(this.fChg, "fChg");
			protocolDisplayer.Display(this.fNetVolume, "fNetVolume");
			protocolDisplayer.Display(this.fNetMoney, "fNetMoney");
			protocolDisplayer.Display(this.fChgRatio, "fChgRatio");
			protocolDisplayer.Display(this.fHsl, "fHsl");
			protocolDisplayer.Display(this.f5DayChg, "f5DayChg");
			protocolDisplayer.Display(this.f10DayChg, "f10DayChg");
			protocolDisplayer.Display(this.f20DayChg, "f20DayChg");
			protocolDisplayer.Display(this.lVol, "lVol");
			protocolDisplayer.Display(this.fAmount, "fAmount");
			protocolDisplayer.Display(this.fLTSZ, "fLTSZ");
			protocolDisplayer.Display<StCodeChance>(this.vstCodeChance, "vstCodeChance");
			protocolDisplayer.Display<LongShortTag>(this.stShortTag, "stShortTag");
			protocolDisplayer.Display<LongShortTag>(this.stLongTag, "stLongTag");
			protocolDisplayer.Display(this.fZSZ, "fZSZ");
			protocolDisplayer.Display(this.fAmountRatio, "fAmountRatio");
		}
	}
}
