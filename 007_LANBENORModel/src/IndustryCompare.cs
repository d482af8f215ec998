/*
 * Describes one comparison: its type, an update time, a list of IndustryCompareItem entries, and
 * two averages, each held both as a string and as a double. WriteTo emits the seven fields under
 * tags 0 to 6, ReadFrom reads the same tags back into the properties, and Display prints each
 * value under its property name.
 */
using LANBENOR.Core;
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
    /// <summary>
    /// 行业量价对比数据
    /// </summary>
    public sealed class IndustryCompare : ProtocolStruct
    {
        private System.String _sCompareType = string.Empty;
        private System.String _sUpdateTime = string.Empty;
        /// <summary>
        /// vtCompItem has no initializer, so it stays null until a caller assigns it or ReadFrom
        /// fills it, unlike the string fields, which start empty.
        /// </summary>
        private List<IndustryCompareItem> _vtCompItem;
        /// <summary>
        /// Each of the A and B averages is kept in a text form and a numeric form side by side;
        /// nothing here derives one from the other, so both must be set.
        /// </summary>
        private System.String _sAAvgValue = string.Empty;
        private double _dAAvgValue;
        private System.String _sBAvgValue = string.Empty;
        private double _dBAvgValue;

        public IndustryCompare()
        {
        }

        public System.String sCompareType
        {
            get { return this._sCompareType; }
            set { this._sCompareType = value; }
        }

        public System.String sUpdateTime
        {
            get { return this._sUpdateTime; }
            set { this._sUpdateTime = value; }
        }

        public List<IndustryCompareItem> vtCompItem
        {
            get { return this._vtCompItem; }
            set { this._vtCompItem = value; }
        }

        public System.String sAAvgValue
        {
            get { return this._sAAvgValue; }
            set { this._sAAvgValue = value; }
        }

        public double dAAvgValue
        {
            get { return this._dAAvgValue; }
            set { this._dAAvgValue = value; }
        }

        public System.String sBAvgValue
        {
            get { return this._sBAvgValue; }
            set { this._sBAvgValue = value; }
        }

        public double dBAvgValue
        {
            get { return this._dBAvgValue; }
            set { this._dBAvgValue = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            // Tags are written in ascending order from 0 to 6, and each one must equal the tag
            // that ReadFrom uses for the same property.
            var stream = new ProtocolEncodeStream(es);
            stream.Write(sCompareType, 0);
            stream.Write(sUpdateTime, 1);
            stream.Write(vtCompItem, 2);
            stream.Write(sAAvgValue, 3);
            stream.Write(dAAvgValue, 4);
            stream.Write(sBAvgValue, 5);
            stream.Write(dBAvgValue, 6);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            sCompareType = (_is.Read(sCompareType, 0, false));
            sUpdateTime = (_is.Read(sUpdateTime, 1, false));
            // The current list value is passed into Read together with tag 2, and the returned
            // value replaces the property.
            vtCompItem = (_is.Read(vtCompItem, 2, false));
            sAAvgValue = (_is.Read(sAAvgValue, 3, false));
            dAAvgValue = (_is.Read(dAAvgValue, 4, false));
            sBAvgValue = (_is.Read(sBAvgValue, 5, false));
            dBAvgValue = (_is.Read(dBAvgValue, 6, false));
        }

        public override void Display(StringBuilder _os, int _level)
        {
            var os = new ProtocolDisplayer(_os, _level);
            os.Display(sCompareType, "sCompareType");
            os.Display(sUpdateTime, "sUpdateTime");
            os.Display(vtCompItem, "vtCompItem");
            os.Display(sAAvgValue, "sAAvgValue");
            os.Display(dAAvgValue, "dAAvgValue");
            os.Display(sBAvgValue, "sBAvgValue");
            os.Display(dBAvgValue, "dBAvgValue");
        }
    }
}
