/*
 * Holds one item of a plate list as a tagged protocol struct. It carries a code and name, change,
 * volume, amount and ratio figures, the nested stSigCount and stCaopanSig values, and a list of
 * CodeChanceItem entries. ReadFrom and WriteTo move all 21 fields through ProtocolDecodeStream and
 * ProtocolEncodeStream with tags 0 to 20. Display prints the same fields in the same order with
 * ProtocolDisplayer. The three methods share only the backing fields behind the properties. Each
 * field must carry the same tag on both sides, or an encoded item decodes into the wrong fields.
 */
namespace LANBENOR.Model
{
    using LANBENOR.Core.Protocol;
    using System.Collections.Generic;
    using System.Text;

    public sealed class ProPlateChanceItem : ProtocolStruct
    {
        /// <summary>
        /// The two strings start as string.Empty rather than null, and ReadFrom passes that current
        /// value into Read for tags 0 and 1.
        /// </summary>
        private string _sPlateCode = string.Empty;
        private string _sName = string.Empty;
        private float _fChg;
        private int _iCurrentSig;
        private SigCountSt _stSigCount;
        private int _iLimitCount;
        private float _dChanceStrength;
        /// <summary>
        /// Has no initializer, so it is null on a new instance until the setter or ReadFrom assigns
        /// it; Display and WriteTo then receive that null list.
        /// </summary>
        private List<CodeChanceItem> _vCodeChance;
        private float _fNetVolume;
        private float _fNetMoney;
        private float _fChgRatio;
        private float _fHsl;
        private float _f5DayChg;
        private float _f10DayChg;
        private float _f20DayChg;
        /// <summary>
        /// lVol is a long while the other figures are float or int; its declared type decides which
        /// Read and Write overloads tag 15 goes through, so changing it changes the encoding on
        /// both sides.
        /// </summary>
        private long _lVol;
        private float _fAmount;
        private float _fLTSZ;
        private float _fZSZ;
        private float _fAmountRatio;
        private LongShortTag _stCaopanSig;

        public float dChanceStrength
        {
            get
            {
                return this._dChanceStrength;
            }
            set
            {
                this._dChanceStrength = value;
            }
        }

        public float f10DayChg
        {
            get
            {
                return this._f10DayChg;
            }
            set
            {
                this._f10DayChg = value;
            }
        }

        public float f20DayChg
        {
            get
            {
                return this._f20DayChg;
            }
            set
            {
                this._f20DayChg = value;
            }
        }

        public float f5DayChg
        {
            get
            {
                return this._f5DayChg;
            }
            set
            {
                this._f5DayChg = value;
            }
        }

        public float fAmount
        {
            get
            {
                return this._fAmount;
            }
            set
            {
                this._fAmount = value;
            }
        }

        public float fAmountRatio
        {
            get
            {
                return this._fAmountRatio;
            }
            set
            {
                this._fAmountRatio = value;
            }
        }

        public float fChg
        {
            get
            {
                return this._fChg;
            }
            set
            {
                this._fChg = value;
            }
        }

        public float fChgRatio
        {
            get
            {
                return this._fChgRatio;
            }
            set
            {
                this._fChgRatio = value;
            }
        }

        public float fHsl
        {
            get
            {
                return this._fHsl;
            }
            set
            {
                this._fHsl = value;
            }
        }

        public float fLTSZ
        {
            get
            {
                return this._fLTSZ;
            }
            set
            {
                this._fLTSZ = value;
            }
        }

        public float fNetMoney
        {
            get
            {
                return this._fNetMoney;
            }
            set
            {
                this._fNetMoney = value;
            }
        }

        public float fNetVolume
        {
            get
            {
                return this._fNetVolume;
            }
            set
            {
                this._fNetVolume = value;
            }
        }

        public float fZSZ
        {
            get
            {
                return this._fZSZ;
            }
            set
            {
                this._fZSZ = value;
            }
        }

        public LongShortTag stCaopanSig
        {
            get
            {
                return this._stCaopanSig;
            }
            set
            {
                this._stCaopanSig = value;
            }
        }

        public int iCurrentSig
        {
            get
            {
                return this._iCurrentSig;
            }
            set
            {
                this._iCurrentSig = value;
            }
        }

        public int iLimitCount
        {
            get
            {
                return this._iLimitCount;
            }
            set
            {
                this._iLimitCount = value;
            }
        }

        public long lVol
        {
            get
            {
                return this._lVol;
            }
            set
            {
                this._lVol = value;
            }
        }

        public string sName
        {
            get
            {
                return this._sName;
            }
            set
            {
                this._sName = value;
            }
        }

        public string sPlateCode
        {
            get
            {
                return this._sPlateCode;
            }
            set
            {
                this._sPlateCode = value;
            }
        }

        public SigCountSt stSigCount
        {
            get
            {
                return this._stSigCount;
            }
            set
            {
                this._stSigCount = value;
            }
        }

        public List<CodeChanceItem> vCodeChance
        {
            get
            {
                return this._vCodeChance;
            }
            set
            {
                this._vCodeChance = value;
            }
        }

        /// <summary>
        /// Prints each field under its property name, in tag order, through a single
        /// ProtocolDisplayer built on _os at _level. The nested stSigCount, vCodeChance and
        /// stCaopanSig go through the generic Display overloads.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(this.sPlateCode, "sPlateCode");
            displayer.Display(this.sName, "sName");
            displayer.Display(this.fChg, "fChg");
            displayer.Display(this.iCurrentSig, "iCurrentSig");
            displayer.Display<SigCountSt>(this.stSigCount, "stSigCount");
            displayer.Display(this.iLimitCount, "iLimitCount");
            displayer.Display(this.dChanceStrength, "dChanceStrength");
            displayer.Display<CodeChanceItem>(this.vCodeChance, "vCodeChance");
            displayer.Display(this.fNetVolume, "fNetVolume");
            displayer.Display(this.fNetMoney, "fNetMoney");
            displayer.Display(this.fChgRatio, "fChgRatio");
            displayer.Display(this.fHsl, "fHsl");
            displayer.Display(this.f5DayChg, "f5DayChg");
            displayer.Display(this.f10DayChg, "f10DayChg");
            displayer.Display(this.f20DayChg, "f20DayChg");
            displayer.Display(this.lVol, "lVol");
            displayer.Display(this.fAmount, "fAmount");
            displayer.Display(this.fLTSZ, "fLTSZ");
            displayer.Display(this.fZSZ, "fZSZ");
            displayer.Display(this.fAmountRatio, "fAmountRatio");
            displayer.Display<LongShortTag>(this.stCaopanSig, "stCaopanSig");
        }

        /// <summary>
        /// Assigns every field from _is by tag. Each string, number and list field passes its
        /// current value into Read and stores what Read returns. The two nested structs use
        /// Read&lt;T&gt;(tag, false) with no current value.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.sPlateCode = _is.Read(this.sPlateCode, 0, false);
            this.sName = _is.Read(this.sName, 1, false);
            this.fChg = _is.Read(this.fChg, 2, false);
            this.iCurrentSig = _is.Read(this.iCurrentSig, 3, false);
            this.stSigCount = _is.Read<SigCountSt>(4, false);
            this.iLimitCount = _is.Read(this.iLimitCount, 5, false);
            this.dChanceStrength = _is.Read(this.dChanceStrength, 6, false);
            // The list overload receives the current list, which is null on a new instance, and
            // the returned list replaces it.
            this.vCodeChance = _is.Read<CodeChanceItem>(this.vCodeChance, 7, false);
            this.fNetVolume = _is.Read(this.fNetVolume, 8, false);
            this.fNetMoney = _is.Read(this.fNetMoney, 9, false);
            this.fChgRatio = _is.Read(this.fChgRatio, 10, false);
            this.fHsl = _is.Read(this.fHsl, 11, false);
            this.f5DayChg = _is.Read(this.f5DayChg, 12, false);
            this.f10DayChg = _is.Read(this.f10DayChg, 13, false);
            this.f20DayChg = _is.Read(this.f20DayChg, 14, false);
            this.lVol = _is.Read(this.lVol, 15, false);
            // 0x10 to 0x13 are tags 16 to 19, so with tag 20 below the item uses every tag from 0
            // to 20 with no gap.
            this.fAmount = _is.Read(this.fAmount, 0x10, false);
            this.fLTSZ = _is.Read(this.fLTSZ, 0x11, false);
            this.fZSZ = _is.Read(this.fZSZ, 0x12, false);
            this.fAmountRatio = _is.Read(this.fAmountRatio, 0x13, false);
            this.stCaopanSig = _is.Read<LongShortTag>(20, false);
        }

        /// <summary>
        /// Writes the same 21 fields with the same tags as ReadFrom, through a new
        /// ProtocolEncodeStream built on _os. A field added here needs a matching Read in ReadFrom
        /// with the same unused tag, plus a Display line.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream _os)
        {
            ProtocolEncodeStream stream = new ProtocolEncodeStream(_os);
            stream.Write(this.sPlateCode, 0);
            stream.Write(this.sName, 1);
            stream.Write(this.fChg, 2);
            stream.Write(this.iCurrentSig, 3);
            stream.Write(this.stSigCount, 4);
            stream.Write(this.iLimitCount, 5);
            stream.Write(this.dChanceStrength, 6);
            stream.Write<CodeChanceItem>(this.vCodeChance, 7);
            stream.Write(this.fNetVolume, 8);
            stream.Write(this.fNetMoney, 9);
            stream.Write(this.fChgRatio, 10);
            stream.Write(this.fHsl, 11);
            stream.Write(this.f5DayChg, 12);
            stream.Write(this.f10DayChg, 13);
            stream.Write(this.f20DayChg, 14);
            stream.Write(this.lVol, 15);
            stream.Write(this.fAmount, 0x10);
            stream.Write(this.fLTSZ, 0x11);
            stream.Write(this.fZSZ, 0x12);
            stream.Write(this.fAmountRatio, 0x13);
            // Tag 20 follows 0x13 (19); a new field would take 21.
            stream.Write(this.stCaopanSig, 20);
        }
    }
}
