/*
 * A single bar of date, open, high, low and close prices, amount and volume, encoded under tags 0
 * to 6 in that order and printed by Display. The date and the two totals are long while the prices
 * are float, so each field goes through the Read and Write overload for its type.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class SimilarKLineDesc : ProtocolStruct
    {
        /// <summary>
        /// lYmd is a long with no parsing here, so the code treats it as an opaque number.
        /// </summary>
        private long lYmd_ = 0;
        /// <summary>
        /// Prices are float, so they hold single precision, about seven significant digits; values
        /// with more digits come back rounded.
        /// </summary>
        private float fOpen_ = 0;
        private float fHigh_ = 0;
        private float fLow_ = 0;
        private float fClose_ = 0;
        /// <summary>
        /// lAmout and lVolume are long, so totals beyond the int limit of about 2.1 billion fit
        /// without overflow.
        /// </summary>
        private long lAmout_ = 0;
        private long lVolume_ = 0;
        public SimilarKLineDesc()
        {
        }
        public long lYmd { get { return lYmd_; } set { lYmd_ = value; } }
        public float fOpen { get { return fOpen_; } set { fOpen_ = value; } }
        public float fHigh { get { return fHigh_; } set { fHigh_ = value; } }
        public float fLow { get { return fLow_; } set { fLow_ = value; } }
        public float fClose { get { return fClose_; } set { fClose_ = value; } }
        public long lAmout { get { return lAmout_; } set { lAmout_ = value; } }
        public long lVolume { get { return lVolume_; } set { lVolume_ = value; } }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            var os = new ProtocolEncodeStream(es);
            os.Write(this.lYmd, 0);
            os.Write(this.fOpen, 1);
            os.Write(this.fHigh, 2);
            os.Write(this.fLow, 3);
            os.Write(this.fClose, 4);
            os.Write(this.lAmout, 5);
            os.Write(this.lVolume, 6);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.lYmd = _is.Read(this.lYmd, 0, false);
            this.fOpen = _is.Read(this.fOpen, 1, false);
            this.fHigh = _is.Read(this.fHigh, 2, false);
            this.fLow = _is.Read(this.fLow, 3, false);
            this.fClose = _is.Read(this.fClose, 4, false);
            this.lAmout = _is.Read(this.lAmout, 5, false);
            this.lVolume = _is.Read(this.lVolume, 6, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(this.lYmd, "lYmd");
            displayer.Display(this.fOpen, "fOpen");
            displayer.Display(this.fHigh, "fHigh");
            displayer.Display(this.fLow, "fLow");
            displayer.Display(this.fClose, "fClose");
            displayer.Display(this.lAmout, "lAmout");
            displayer.Display(this.lVolume, "lVolume");
        }
    }
}
