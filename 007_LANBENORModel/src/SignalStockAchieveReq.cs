/*
 * Request struct carrying a code, its name and two integer type selectors under tags 0 to 3.
 * WriteTo and ReadFrom use matching tags in the same order, and Display lists the fields by name.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class SignalStockAchieveReq : ProtocolStruct
    {
        private string sCode_ = string.Empty;
        private string sCodeName_ = string.Empty;
        /// <summary>
        /// The two type selectors are plain ints starting at 0, and nothing here limits their
        /// range, so any integer is encoded as given.
        /// </summary>
        private int eAchieveType_ = 0;
        private int eTimeType_ = 0;
        public SignalStockAchieveReq()
        {
        }
        public string sCode { get { return sCode_; } set { sCode_ = value; } }
        public string sCodeName { get { return sCodeName_; } set { sCodeName_ = value; } }
        public int eAchieveType { get { return eAchieveType_; } set { eAchieveType_ = value; } }
        public int eTimeType { get { return eTimeType_; } set { eTimeType_ = value; } }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            var os = new ProtocolEncodeStream(es);
            os.Write(this.sCode, 0);
            os.Write(this.sCodeName, 1);
            os.Write(this.eAchieveType, 2);
            os.Write(this.eTimeType, 3);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The strings start empty rather than null, and each read is passed the current value,
            // so the field's type alone chooses which Read overload decodes it.
            this.sCode = _is.Read(this.sCode, 0, false);
            this.sCodeName = _is.Read(this.sCodeName, 1, false);
            this.eAchieveType = _is.Read(this.eAchieveType, 2, false);
            this.eTimeType = _is.Read(this.eTimeType, 3, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(this.sCode, "sCode");
            displayer.Display(this.sCodeName, "sCodeName");
            displayer.Display(this.eAchieveType, "eAchieveType");
            displayer.Display(this.eTimeType, "eTimeType");
        }
    }
}
