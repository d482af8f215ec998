/*
 * Holds one twelve-field record, keyed by a symbol string, and moves it through the tagged
 * protocol stream with tags 0 to 11 following declaration order. WriteTo emits every field.
 * ReadFrom reads each one back with the required flag set. Display appends each field with its
 * name, in the same order. BarVec carries a list of these records under a single tag, so a change
 * to the layout here also changes how every element of that list is encoded.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class Bar : ProtocolStruct
    {
        public Bar()
        {
        }

        /// <summary>
        /// symbol and frequency start as empty strings, so a freshly built Bar never holds null in
        /// either of its two string fields.
        /// </summary>
        private string m_symbol = string.Empty;
        private double m_bob;
        private double m_eob;
        /// <summary>
        /// open, close, high, low and pre_close are float, while bob, eob, volume and amount are
        /// double. A float keeps about seven significant digits, so assigning 12345.678 here stores
        /// 12345.677734375.
        /// </summary>
        private float m_open;
        private float m_close;
        private float m_high;
        private float m_low;
        private double m_volume;
        private double m_amount;
        private float m_pre_close;
        /// <summary>
        /// position is a 64-bit integer, the only integral field in Bar.
        /// </summary>
        private long m_position;
        private string m_frequency = string.Empty;

        public string symbol
        {
            get
            {
                return m_symbol;
            }
            set
            {
                m_symbol = value;
            }
        }
        public double bob
        {
            get
            {
                return m_bob;
            }
            set
            {
                m_bob = value;
            }
        }
        public double eob
        {
            get
            {
                return m_eob;
            }
            set
            {
                m_eob = value;
            }
        }
        public float open
        {
            get
            {
                return m_open;
            }
            set
            {
                m_open = value;
            }
        }
        public float close
        {
            get
            {
                return m_close;
            }
            set
            {
                m_close = value;
            }
        }
        public float high
        {
            get
            {
                return m_high;
            }
            set
            {
                m_high = value;
            }
        }
        public float low
        {
            get
            {
                return m_low;
            }
            set
            {
                m_low = value;
            }
        }
        public double volume
        {
            get
            {
                return m_volume;
            }
            set
            {
                m_volume = value;
            }
        }
        public double amount
        {
            get
            {
                return m_amount;
            }
            set
            {
                m_amount = value;
            }
        }
        public float pre_close
        {
            get
            {
                return m_pre_close;
            }
            set
            {
                m_pre_close = value;
            }
        }
        public long position
        {
            get
            {
                return m_position;
            }
            set
            {
                m_position = value;
            }
        }
        public string frequency
        {
            get
            {
                return m_frequency;
            }
            set
            {
                m_frequency = value;
            }
        }

        #region Serialization
        /// <summary>
        /// Tags 0 to 11 must match the numbers ReadFrom uses for the same fields; giving a field a
        /// different number on one side only breaks the round trip between the two methods.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(symbol, 0);
            _os.Write(bob, 1);
            _os.Write(eob, 2);
            _os.Write(open, 3);
            _os.Write(close, 4);
            _os.Write(high, 5);
            _os.Write(low, 6);
            _os.Write(volume, 7);
            _os.Write(amount, 8);
            _os.Write(pre_close, 9);
            _os.Write(position, 10);
            _os.Write(frequency, 11);
        }

        /// <summary>
        /// Every field, including frequency at tag 11, is read with the required flag true. Each
        /// call receives the property's current value as its first argument, and the result is
        /// assigned back to the property.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            symbol = _is.Read(symbol, 0, true);
            bob = _is.Read(bob, 1, true);
            eob = _is.Read(eob, 2, true);
            open = _is.Read(open, 3, true);
            close = _is.Read(close, 4, true);
            high = _is.Read(high, 5, true);
            low = _is.Read(low, 6, true);
            volume = _is.Read(volume, 7, true);
            amount = _is.Read(amount, 8, true);
            pre_close = _is.Read(pre_close, 9, true);
            position = _is.Read(position, 10, true);
            frequency = _is.Read(frequency, 11, true);
        }

        /// <summary>
        /// Labels given to the displayer are the property names typed as literals in tag order, so
        /// renaming a property does not change its printed label.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(symbol, "symbol");
            _ds.Display(bob, "bob");
            _ds.Display(eob, "eob");
            _ds.Display(open, "open");
            _ds.Display(close, "close");
            _ds.Display(high, "high");
            _ds.Display(low, "low");
            _ds.Display(volume, "volume");
            _ds.Display(amount, "amount");
            _ds.Display(pre_close, "pre_close");
            _ds.Display(position, "position");
            _ds.Display(frequency, "frequency");
        }
        #endregion
    }
}
