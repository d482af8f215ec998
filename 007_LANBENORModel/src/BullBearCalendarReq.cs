/*
 * Request with an integer type, a year range, a list of integer types and a stock type, serialized
 * under tags 0 to 4. ReadFrom reads the same tags in the same order as WriteTo, and Display prints
 * each field under its property name.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class BullBearCalendarReq : ProtocolStruct
    {
        public BullBearCalendarReq()
        {
            // iStockType starts at 1, while iType, iBegYear and iEndYear start at 0 and vType
            // stays null.
            this.iStockType = 1;
        }
        public int iType { get; set; }

        public int iBegYear { get; set; }

        public int iEndYear { get; set; }

        /// <summary>
        /// Sits at tag 3, between the year range and iStockType. As a list of ints, it goes through
        /// the generic Write&lt;int&gt;, Read&lt;int&gt; and Display&lt;int&gt; overloads instead
        /// of the scalar ones.
        /// </summary>
        public List<int> vType { get; set; }

        public int iStockType { get; set; }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.iType, 0);
            _os.Write(this.iBegYear, 1);
            _os.Write(this.iEndYear, 2);
            _os.Write<int>(this.vType, 3);
            _os.Write(this.iStockType, 4);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.iType = _is.Read(this.iType, 0, false);
            this.iBegYear = _is.Read(this.iBegYear, 1, false);
            this.iEndYear = _is.Read(this.iEndYear, 2, false);
            this.vType = _is.Read<int>(this.vType, 3, false);
            this.iStockType = _is.Read(this.iStockType, 4, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ps = new ProtocolDisplayer(_os, _level);
            _ps.Display(this.iType, "iType");
            _ps.Display(this.iBegYear, "iBegYear");
            _ps.Display(this.iEndYear, "iEndYear");
            _ps.Display<int>(this.vType, "vType");
            _ps.Display(this.iStockType, "iStockType");
        }
    }
}
