/*
 * Describes one condition as an int type code, a top string, a bottom string and a list of string
 * values, under tags 0 to 3. WriteTo and ReadFrom go through the tags in that order, which differs
 * from the order the properties are declared, and Display prints the four with fixed labels.
 * Nothing here relates the type code to which of the values are filled in.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class SearchCondition : ProtocolStruct
    {
        private int conditionType;
        /// <summary>
        /// Starts null, unlike the two bound strings, which start empty, so a list must be assigned
        /// before values can be added.
        /// </summary>
        private System.Collections.Generic.List<string> values;
        private string topValue = string.Empty;
        private string bottomValue = string.Empty;
        public SearchCondition()
        {
        }
        public int eConditionType
        {
            get
            {
                return this.conditionType;
            }
            set
            {
                this.conditionType = value;
            }
        }
        public string sTopValue
        {
            get
            {
                return this.topValue;
            }
            set
            {
                this.topValue = value;
            }
        }
        public string sBottomValue
        {
            get
            {
                return this.bottomValue;
            }
            set
            {
                this.bottomValue = value;
            }
        }
        public System.Collections.Generic.List<string> vValues
        {
            get
            {
                return this.values;
            }
            set
            {
                this.values = value;
            }
        }
        /// <summary>
        /// vValues is declared last among the properties but written at tag 3 after the two
        /// strings; the tag numbers, not declaration order, fix the encoded layout.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream mem_ProtocolEncodeStream = new ProtocolEncodeStream(es);
            mem_ProtocolEncodeStream.Write(eConditionType, 0);
            mem_ProtocolEncodeStream.Write(sTopValue, 1);
            mem_ProtocolEncodeStream.Write(sBottomValue, 2);
            mem_ProtocolEncodeStream.Write(vValues, 3);
        }
        /// <summary>
        /// Reads mirror WriteTo tag for tag; the list read passes the current list, even when null,
        /// so the List&lt;string&gt; overload is chosen from its declared type.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.eConditionType = _is.Read(this.eConditionType, 0, false);
            this.sTopValue = _is.Read(this.sTopValue, 1, false);
            this.sBottomValue = _is.Read(this.sBottomValue, 2, false);
            this.vValues = _is.Read(this.vValues, 3, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(this.eConditionType, "" + "\x5863\x706f\x6db0\x6442");
            displayer.Display(this.sTopValue, "" + "\x59d2\x59f4\x599b\x59d3\x709a\x73e0\x529b");
            displayer.Display(this.sBottomValue, "" + "\x59d2\x59f8\x599b\x59d3\x709a\x73e0\x529b");
            displayer.Display(this.vValues, "" + "\x59d5\x70bd\x6313\x59d3\x709a\x55dd\x5c38");
        }
    }
}
