/*
 * One entry of a similar-K-line result: a security name and code, five display strings and a list
 * of KLineDesc bars, carried under tags 0 to 7. WriteTo, ReadFrom and Display visit the fields in
 * the same order. SimilarKLineDaysRst holds a list of these under its tag 8, so each entry is
 * encoded whole inside that list with its own tags.
 */
using System.Text;
using System.Collections.Generic;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class SimilarKLineBase : ProtocolStruct
    {
        private string sSecName_ = string.Empty;
        private string sDtSecCode_ = string.Empty;
        /// <summary>
        /// The five text fields are all strings, including sUpValue and the two left values, so any
        /// number they carry arrives already formatted as text and is passed through unchanged.
        /// </summary>
        private string sUpBanner_ = string.Empty;
        private string sUpValue_ = string.Empty;
        private string sLeftValue1_ = string.Empty;
        private string sLeftValue2_ = string.Empty;
        private string sRightBanner_ = string.Empty;
        /// <summary>
        /// Only the bar list starts null; the seven strings start empty.
        /// </summary>
        private List<LANBENOR.Model.KLineDesc> vKLineDesc_ = null;
        public SimilarKLineBase()
        {
        }
        public string sSecName { get { return sSecName_; } set { sSecName_ = value; } }
        public string sDtSecCode { get { return sDtSecCode_; } set { sDtSecCode_ = value; } }
        public string sUpBanner { get { return sUpBanner_; } set { sUpBanner_ = value; } }
        public string sUpValue { get { return sUpValue_; } set { sUpValue_ = value; } }
        public string sLeftValue1 { get { return sLeftValue1_; } set { sLeftValue1_ = value; } }
        public string sLeftValue2 { get { return sLeftValue2_; } set { sLeftValue2_ = value; } }
        public string sRightBanner { get { return sRightBanner_; } set { sRightBanner_ = value; } }
        public List<LANBENOR.Model.KLineDesc> vKLineDesc { get { return vKLineDesc_; } set { vKLineDesc_ = value; } }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            var os = new ProtocolEncodeStream(es);
            os.Write(this.sSecName, 0);
            os.Write(this.sDtSecCode, 1);
            os.Write(this.sUpBanner, 2);
            os.Write(this.sUpValue, 3);
            os.Write(this.sLeftValue1, 4);
            os.Write(this.sLeftValue2, 5);
            os.Write(this.sRightBanner, 6);
            // Tag 7 holds the bar list here, and the same KLineDesc list type also sits at tag 7
            // in SimilarKLineDaysRst.
            os.Write(this.vKLineDesc, 7);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The name and code come first at tags 0 and 1, as in WriteTo; reordering these reads
            // without changing WriteTo would pair each value with the wrong field.
            this.sSecName = _is.Read(this.sSecName, 0, false);
            this.sDtSecCode = _is.Read(this.sDtSecCode, 1, false);
            this.sUpBanner = _is.Read(this.sUpBanner, 2, false);
            this.sUpValue = _is.Read(this.sUpValue, 3, false);
            this.sLeftValue1 = _is.Read(this.sLeftValue1, 4, false);
            this.sLeftValue2 = _is.Read(this.sLeftValue2, 5, false);
            this.sRightBanner = _is.Read(this.sRightBanner, 6, false);
            this.vKLineDesc = _is.Read(this.vKLineDesc, 7, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(this.sSecName, "sSecName");
            displayer.Display(this.sDtSecCode, "sDtSecCode");
            displayer.Display(this.sUpBanner, "sUpBanner");
            displayer.Display(this.sUpValue, "sUpValue");
            displayer.Display(this.sLeftValue1, "sLeftValue1");
            displayer.Display(this.sLeftValue2, "sLeftValue2");
            displayer.Display(this.sRightBanner, "sRightBanner");
            displayer.Display(this.vKLineDesc, "vKLineDesc");
        }
    }
}
