/*
 * Result struct that combines the subject security's name, code, display strings, a type selector
 * and its own KLineDesc bars with a list of SimilarKLineBase entries, each carrying its own name,
 * code and bars. Fields use tags 0 to 8 in declaration order, matched by ReadFrom and printed by
 * Display. The nested entries are themselves protocol structs with their own tag numbering.
 */
using System.Text;
using System.Collections.Generic;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class SimilarKLineDaysRst : ProtocolStruct
    {
        private string sSecName_ = string.Empty;
        private string sDtSecCode_ = string.Empty;
        private string sUpBan_ = string.Empty;
        private string sUpVal_ = string.Empty;
        private string sValue1_ = string.Empty;
        private string sValue2_ = string.Empty;
        /// <summary>
        /// A plain int starting at 0, with no check here limiting its value.
        /// </summary>
        private int eSimilarKLineType_ = 0;
        /// <summary>
        /// Both lists start null; this vKLineDesc holds the subject security's bars, while each
        /// vSimilarKLine entry carries bars of its own.
        /// </summary>
        private List<LANBENOR.Model.KLineDesc> vKLineDesc_ = null;
        private List<LANBENOR.Model.SimilarKLineBase> vSimilarKLine_ = null;
        public SimilarKLineDaysRst()
        {
        }
        public string sSecName { get { return sSecName_; } set { sSecName_ = value; } }
        public string sDtSecCode { get { return sDtSecCode_; } set { sDtSecCode_ = value; } }
        public string sUpBan { get { return sUpBan_; } set { sUpBan_ = value; } }
        public string sUpVal { get { return sUpVal_; } set { sUpVal_ = value; } }
        public string sValue1 { get { return sValue1_; } set { sValue1_ = value; } }
        public string sValue2 { get { return sValue2_; } set { sValue2_ = value; } }
        public int eSimilarKLineType { get { return eSimilarKLineType_; } set { eSimilarKLineType_ = value; } }
        public List<LANBENOR.Model.KLineDesc> vKLineDesc { get { return vKLineDesc_; } set { vKLineDesc_ = value; } }
        public List<LANBENOR.Model.SimilarKLineBase> vSimilarKLine { get { return vSimilarKLine_; } set { vSimilarKLine_ = value; } }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            var os = new ProtocolEncodeStream(es);
            os.Write(this.sSecName, 0);
            os.Write(this.sDtSecCode, 1);
            os.Write(this.sUpBan, 2);
            os.Write(this.sUpVal, 3);
            os.Write(this.sValue1, 4);
            os.Write(this.sValue2, 5);
            // Tags here do not line up with SimilarKLineBase: the bar list is tag 7 in both, but
            // tags 2 to 5 hold differently named strings and tag 6 is this type selector instead
            // of a banner.
            os.Write(this.eSimilarKLineType, 6);
            os.Write(this.vKLineDesc, 7);
            os.Write(this.vSimilarKLine, 8);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.sSecName = _is.Read(this.sSecName, 0, false);
            this.sDtSecCode = _is.Read(this.sDtSecCode, 1, false);
            this.sUpBan = _is.Read(this.sUpBan, 2, false);
            this.sUpVal = _is.Read(this.sUpVal, 3, false);
            this.sValue1 = _is.Read(this.sValue1, 4, false);
            this.sValue2 = _is.Read(this.sValue2, 5, false);
            this.eSimilarKLineType = _is.Read(this.eSimilarKLineType, 6, false);
            this.vKLineDesc = _is.Read(this.vKLineDesc, 7, false);
            this.vSimilarKLine = _is.Read(this.vSimilarKLine, 8, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(this.sSecName, "sSecName");
            displayer.Display(this.sDtSecCode, "sDtSecCode");
            displayer.Display(this.sUpBan, "sUpBan");
            displayer.Display(this.sUpVal, "sUpVal");
            displayer.Display(this.sValue1, "sValue1");
            displayer.Display(this.sValue2, "sValue2");
            displayer.Display(this.eSimilarKLineType, "eSimilarKLineType");
            displayer.Display(this.vKLineDesc, "vKLineDesc");
            displayer.Display(this.vSimilarKLine, "vSimilarKLine");
        }
    }
}
