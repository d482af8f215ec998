/*
 * Holds a security code and name, a current value, a previous close and a five-minute rising
 * speed, and moves them through the protocol streams under tags 0 to 4. WriteTo, ReadFrom and
 * Display go through the fields in the same order, so each tag number is the field's position in
 * that order.
 */
using System.Text;

using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class CodeSpeedInfo : ProtocolStruct
    {
        /// <summary>
        /// The two strings start empty, and the three floats start at zero.
        /// </summary>
        string m_sSecCode = string.Empty;
        string m_sSecName = string.Empty;
        float m_fNow;
        float m_fPreClose;
        float m_f5MinRisingSpeed;

        public string sSecCode
        {
            get
            {
                return m_sSecCode;
            }
            set
            {
                m_sSecCode = value;
            }
        }

        public string sSecName
        {
            get
            {
                return m_sSecName;
            }
            set
            {
                m_sSecName = value;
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

        public float fPreClose
        {
            get
            {
                return m_fPreClose;
            }
            set
            {
                m_fPreClose = value;
            }
        }

        /// <summary>
        /// The rising speed is stored as given; nothing in this class derives it from fNow and
        /// fPreClose.
        /// </summary>
        public float f5MinRisingSpeed
        {
            get
            {
                return m_f5MinRisingSpeed;
            }
            set
            {
                m_f5MinRisingSpeed = value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);

            _os.Write(this.sSecCode, 0);
            _os.Write(this.sSecName, 1);
            // The three floats take tags 2 to 4. ReadFrom reads each back through Read<float> with
            // its current value, so a type change here must be repeated in the matching read.
            _os.Write(this.fNow, 2);
            _os.Write(this.fPreClose, 3);
            _os.Write(this.f5MinRisingSpeed, 4);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.sSecCode = _is.Read<string>(this.sSecCode, 0, false);
            this.sSecName = _is.Read<string>(this.sSecName, 1, false);
            this.fNow = _is.Read<float>(this.fNow, 2, false);
            this.fPreClose = _is.Read<float>(this.fPreClose, 3, false);
            this.f5MinRisingSpeed = _is.Read<float>(this.f5MinRisingSpeed, 4, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

            _ds.Display(this.sSecCode, "sSecCode");
            _ds.Display(this.sSecName, "sSecName");
            _ds.Display(this.fNow, "fNow");
            _ds.Display(this.fPreClose, "fPreClose");
            _ds.Display(this.f5MinRisingSpeed, "f5MinRisingSpeed");
        }
    }
}
