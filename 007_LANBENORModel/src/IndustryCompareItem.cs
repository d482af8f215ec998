/*
 * One entry of an IndustryCompare list, holding an order number, a name, a value as both text and
 * double, an integer update time and a security code. The protocol methods follow tag numbers, not
 * field declaration order: iOrder is tag 0 even though _sName is declared first. WriteTo, ReadFrom
 * and Display all handle iOrder first.
 */
using LANBENOR.Core;
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
    /// <summary>
    /// 行业对象
    /// </summary>
    public sealed class IndustryCompareItem : ProtocolStruct
    {
        private System.String _sName = string.Empty;
        private System.String _sValue = string.Empty;
        private System.Int32 _iOrder;
        /// <summary>
        /// The update time here is a 32-bit integer, while IndustryCompare keeps its update time as
        /// a string.
        /// </summary>
        private System.Int32 _iUpdateTime;
        private System.String _sDtSecCode = string.Empty;
        private double _dValue;

        public IndustryCompareItem()
        {
        }

        public System.Int32 iOrder
        {
            get { return this._iOrder; }
            set { this._iOrder = value; }
        }

        public System.String sName
        {
            get { return this._sName; }
            set { this._sName = value; }
        }

        public System.String sValue
        {
            get { return this._sValue; }
            set { this._sValue = value; }
        }

        public System.Int32 iUpdateTime
        {
            get { return this._iUpdateTime; }
            set { this._iUpdateTime = value; }
        }

        public System.String sDtSecCode
        {
            get { return this._sDtSecCode; }
            set { this._sDtSecCode = value; }
        }

        public double dValue
        {
            get { return this._dValue; }
            set { this._dValue = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            var stream = new ProtocolEncodeStream(es);
            // Each tag here must equal the tag ReadFrom uses for the same property; sValue at tag
            // 2 and dValue at tag 5 are separate fields, so setting one does not fill the other.
            stream.Write(iOrder, 0);
            stream.Write(sName, 1);
            stream.Write(sValue, 2);
            stream.Write(iUpdateTime, 3);
            stream.Write(sDtSecCode, 4);
            stream.Write(dValue, 5);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            iOrder = (_is.Read(iOrder, 0, false));
            sName = (_is.Read(sName, 1, false));
            sValue = (_is.Read(sValue, 2, false));
            iUpdateTime = (_is.Read(iUpdateTime, 3, false));
            sDtSecCode = (_is.Read(sDtSecCode, 4, false));
            dValue = (_is.Read(dValue, 5, false));
        }

        public override void Display(StringBuilder _os, int _level)
        {
            var os = new ProtocolDisplayer(_os, _level);
            os.Display(iOrder, "iOrder");
            os.Display(sName, "sName");
            os.Display(sValue, "sValue");
            os.Display(iUpdateTime, "iUpdateTime");
            os.Display(sDtSecCode, "sDtSecCode");
            os.Display(dValue, "dValue");
        }
    }
}
