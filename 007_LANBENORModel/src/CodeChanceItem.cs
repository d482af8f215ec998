/*
 * Holds one row of per-security values and moves all sixteen through the protocol streams under
 * tags 0 to 15. The row has code and name strings, two integer signal fields, a long volume and
 * eleven floats. WriteTo, ReadFrom and Display follow the field declaration order, so each field's
 * tag is its position in that list. A new field would take tag 16 in all three methods.
 */
using System.Text;

using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class CodeChanceItem : ProtocolStruct
    {
        /// <summary>
        /// Only the two string fields have initializers. The numeric fields start at zero as C#
        /// defaults.
        /// </summary>
        string m_sCode = string.Empty;
        string m_sName = string.Empty;
        int m_iCurrSig;
        float m_fNow;
        float m_fChg;
        int m_iBullBearSig;
        float m_fNetVolume;
        float m_fChgValue;
        float m_fHsl;
        float m_fVolRatio;
        float m_fAmplitude;
        /// <summary>
        /// lVol is the only long among the numbers; every other numeric value is an int or a float.
        /// The read for its tag, 11, uses Read&lt;long&gt; to match.
        /// </summary>
        long m_lVol;
        float m_fAmount;
        float m_fLTSZ;
        float m_fLTSZZ;
        float m_fZSZ;

        public string sCode
        {
            get
            {
                return m_sCode;
            }
            set
            {
                m_sCode = value;
            }
        }

        public string sName
        {
            get
            {
                return m_sName;
            }
            set
            {
                m_sName = value;
            }
        }

        /// <summary>
        /// iCurrSig (tag 2) and iBullBearSig (tag 5) are the two int fields. The class stores them
        /// as given and puts no range on them.
        /// </summary>
        public int iCurrSig
        {
            get
            {
                return m_iCurrSig;
            }
            set
            {
                m_iCurrSig = value;
            }
        }

        public float fNow
        {
            get
            {
                return m_fNow;
            }
            set
            {
                m_fNow = value;
            }
        }

        public float fChg
        {
            get
            {
                return m_fChg;
            }
            set
            {
                m_fChg = value;
            }
        }

        public int iBullBearSig
        {
            get
            {
                return m_iBullBearSig;
            }
            set
            {
                m_iBullBearSig = value;
            }
        }

        public float fNetVolume
        {
            get
            {
                return m_fNetVolume;
            }
            set
            {
                m_fNetVolume = value;
            }
        }

        public float fChgValue
        {
            get
            {
                return m_fChgValue;
            }
            set
            {
                m_fChgValue = value;
            }
        }

        public float fHsl
        {
            get
            {
                return m_fHsl;
            }
            set
            {
                m_fHsl = value;
            }
        }

        public float fVolRatio
        {
            get
            {
                return m_fVolRatio;
            }
            set
            {
                m_fVolRatio = value;
            }
        }

        public float fAmplitude
        {
            get
            {
                return m_fAmplitude;
            }
            set
            {
                m_fAmplitude = value;
            }
        }

        public long lVol
        {
            get
            {
                return m_lVol;
            }
            set
            {
                m_lVol = value;
            }
        }

        public float fAmount
        {
            get
            {
                return m_fAmount;
            }
            set
            {
                m_fAmount = value;
            }
        }

        public float fLTSZ
        {
            get
            {
                return m_fLTSZ;
            }
            set
            {
                m_fLTSZ = value;
            }
        }

        public float fLTSZZ
        {
            get
            {
                return m_fLTSZZ;
            }
            set
            {
                m_fLTSZZ = value;
            }
        }

        public float fZSZ
        {
            get
            {
                return m_fZSZ;
            }
            set
            {
                m_fZSZ = value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);

            // The Write calls have no type argument, so the call used follows each property's
            // type. That is string for tags 0 and 1, int for 2 and 5, long for 11, and float for
            // the rest.
            _os.Write(this.sCode, 0);
            _os.Write(this.sName, 1);
            _os.Write(this.iCurrSig, 2);
            _os.Write(this.fNow, 3);
            _os.Write(this.fChg, 4);
            _os.Write(this.iBullBearSig, 5);
            _os.Write(this.fNetVolume, 6);
            _os.Write(this.fChgValue, 7);
            _os.Write(this.fHsl, 8);
            _os.Write(this.fVolRatio, 9);
            _os.Write(this.fAmplitude, 10);
            // Tag 11 carries the long volume. Moving it to a slot that ReadFrom reads as a float
            // would break the pairing with Read<long>.
            _os.Write(this.lVol, 11);
            _os.Write(this.fAmount, 12);
            _os.Write(this.fLTSZ, 13);
            _os.Write(this.fLTSZZ, 14);
            _os.Write(this.fZSZ, 15);
        }

        /// <summary>
        /// Nothing is checked between reads; the method only copies each decoded value into its
        /// property.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Each read names the field's type and passes the current value with the tag. For
            // example, fNow is written as tag 3 and comes back here through Read<float> at tag 3
            // into the same property.
            this.sCode = _is.Read<string>(this.sCode, 0, false);
            this.sName = _is.Read<string>(this.sName, 1, false);
            this.iCurrSig = _is.Read<int>(this.iCurrSig, 2, false);
            this.fNow = _is.Read<float>(this.fNow, 3, false);
            this.fChg = _is.Read<float>(this.fChg, 4, false);
            this.iBullBearSig = _is.Read<int>(this.iBullBearSig, 5, false);
            this.fNetVolume = _is.Read<float>(this.fNetVolume, 6, false);
            this.fChgValue = _is.Read<float>(this.fChgValue, 7, false);
            this.fHsl = _is.Read<float>(this.fHsl, 8, false);
            this.fVolRatio = _is.Read<float>(this.fVolRatio, 9, false);
            this.fAmplitude = _is.Read<float>(this.fAmplitude, 10, false);
            this.lVol = _is.Read<long>(this.lVol, 11, false);
            this.fAmount = _is.Read<float>(this.fAmount, 12, false);
            this.fLTSZ = _is.Read<float>(this.fLTSZ, 13, false);
            this.fLTSZZ = _is.Read<float>(this.fLTSZZ, 14, false);
            this.fZSZ = _is.Read<float>(this.fZSZ, 15, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            // One ProtocolDisplayer is built over the builder and level. Each value is handed to
            // it in tag order, labelled with its property name.
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

            _ds.Display(this.sCode, "sCode");
            _ds.Display(this.sName, "sName");
            _ds.Display(this.iCurrSig, "iCurrSig");
            _ds.Display(this.fNow, "fNow");
            _ds.Display(this.fChg, "fChg");
            _ds.Display(this.iBullBearSig, "iBullBearSig");
            _ds.Display(this.fNetVolume, "fNetVolume");
            _ds.Display(this.fChgValue, "fChgValue");
            _ds.Display(this.fHsl, "fHsl");
            _ds.Display(this.fVolRatio, "fVolRatio");
            _ds.Display(this.fAmplitude, "fAmplitude");
            _ds.Display(this.lVol, "lVol");
            _ds.Display(this.fAmount, "fAmount");
            _ds.Display(this.fLTSZ, "fLTSZ");
            _ds.Display(this.fLTSZZ, "fLTSZZ");
            _ds.Display(this.fZSZ, "fZSZ");
        }
    }
}
