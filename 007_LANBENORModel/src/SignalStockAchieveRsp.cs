/*
 * Response struct holding a date range, two counts, two ratios and a list of AchieveBase entries,
 * tagged 0 to 6 in declaration order. WriteTo and ReadFrom walk the same tags in the same order,
 * and Display prints each field under its own name. The ratios are stored as received; nothing
 * here derives them from the counts.
 */
using System.Text;
using System.Collections.Generic;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class SignalStockAchieveRsp : ProtocolStruct
    {
        /// <summary>
        /// The dates are plain ints with no parsing or check, so their format is whatever the
        /// sender encodes.
        /// </summary>
        private int iDateBegin_ = 0;
        private int iDateEnd_ = 0;
        private int iStriderCount_ = 0;
        private int iSuccCount_ = 0;
        private float fSuccRatio_ = 0;
        private float fProfitRatio_ = 0;
        /// <summary>
        /// Only the list starts null; the counters and ratios default to zero, so an unfilled
        /// response reads as zero counts and an absent list.
        /// </summary>
        private List<LANBENOR.Model.AchieveBase> vAchieveBase_ = null;
        public SignalStockAchieveRsp()
        {
        }
        public int iDateBegin { get { return iDateBegin_; } set { iDateBegin_ = value; } }
        public int iDateEnd { get { return iDateEnd_; } set { iDateEnd_ = value; } }
        public int iStriderCount { get { return iStriderCount_; } set { iStriderCount_ = value; } }
        public int iSuccCount { get { return iSuccCount_; } set { iSuccCount_ = value; } }
        public float fSuccRatio { get { return fSuccRatio_; } set { fSuccRatio_ = value; } }
        public float fProfitRatio { get { return fProfitRatio_; } set { fProfitRatio_ = value; } }
        public List<LANBENOR.Model.AchieveBase> vAchieveBase { get { return vAchieveBase_; } set { vAchieveBase_ = value; } }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            var os = new ProtocolEncodeStream(es);
            os.Write(this.iDateBegin, 0);
            os.Write(this.iDateEnd, 1);
            os.Write(this.iStriderCount, 2);
            os.Write(this.iSuccCount, 3);
            os.Write(this.fSuccRatio, 4);
            os.Write(this.fProfitRatio, 5);
            // The list goes last at tag 6, so a new field added after it needs the next tag, 7, in
            // WriteTo, ReadFrom and Display alike.
            os.Write(this.vAchieveBase, 6);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.iDateBegin = _is.Read(this.iDateBegin, 0, false);
            this.iDateEnd = _is.Read(this.iDateEnd, 1, false);
            this.iStriderCount = _is.Read(this.iStriderCount, 2, false);
            this.iSuccCount = _is.Read(this.iSuccCount, 3, false);
            this.fSuccRatio = _is.Read(this.fSuccRatio, 4, false);
            this.fProfitRatio = _is.Read(this.fProfitRatio, 5, false);
            this.vAchieveBase = _is.Read(this.vAchieveBase, 6, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(this.iDateBegin, "iDateBegin");
            displayer.Display(this.iDateEnd, "iDateEnd");
            displayer.Display(this.iStriderCount, "iStriderCount");
            displayer.Display(this.iSuccCount, "iSuccCount");
            displayer.Display(this.fSuccRatio, "fSuccRatio");
            displayer.Display(this.fProfitRatio, "fProfitRatio");
            displayer.Display(this.vAchieveBase, "vAchieveBase");
        }
    }
}
