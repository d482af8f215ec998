/*
 * Holds one condition as an int field code, a string value and two further int codes, eVar and
 * eBoolType, under tags 0 to 3. WriteTo and ReadFrom use the same tags, and Display prints each
 * with a fixed label. SearchESReq carries a list of these at its tag 4.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class SearchESQueryExact : ProtocolStruct
    {
        private int field;
        private int variable;
        private int boolType;
        /// <summary>
        /// The only non-numeric field; it starts empty while the three int codes start at 0.
        /// </summary>
        private string valueText = string.Empty;
        public SearchESQueryExact()
        {
        }
        public int eField
        {
            get
            {
                return this.field;
            }
            set
            {
                this.field = value;
            }
        }
        public string sVal
        {
            get
            {
                return this.valueText;
            }
            set
            {
                this.valueText = value;
            }
        }
        public int eVar
        {
            get
            {
                return this.variable;
            }
            set
            {
                this.variable = value;
            }
        }
        public int eBoolType
        {
            get
            {
                return this.boolType;
            }
            set
            {
                this.boolType = value;
            }
        }
        /// <summary>
        /// sVal is encoded at tag 1 between the int codes, although its backing field is declared
        /// last; the encoded layout follows these tags, not declaration order.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream mem_ProtocolEncodeStream = new ProtocolEncodeStream(es);
            mem_ProtocolEncodeStream.Write(eField, 0);
            mem_ProtocolEncodeStream.Write(sVal, 1);
            mem_ProtocolEncodeStream.Write(eVar, 2);
            mem_ProtocolEncodeStream.Write(eBoolType, 3);
        }
        /// <summary>
        /// Each read passes the current value so the overload matching the property's type is
        /// chosen for its tag.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.eField = _is.Read(this.eField, 0, false);
            this.sVal = _is.Read(this.sVal, 1, false);
            this.eVar = _is.Read(this.eVar, 2, false);
            this.eBoolType = _is.Read(this.eBoolType, 3, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            // eField uses the same label literal as SearchESQuery's eField.
            displayer.Display(this.eField, "" + "\x5863\x6b3d");
            displayer.Display(this.sVal, "" + "\x59d3\x909a");
            displayer.Display(this.eVar, "" + "\x5863\x6b5b\x59d2");
            displayer.Display(this.eBoolType, "" + "\x5863\x6b3d\x6db0\x6442");
        }
    }
}
