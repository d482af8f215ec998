/*
 * Holds one record of six values and moves it through the protocol streams. WriteTo emits each
 * field under a fixed tag from 0 to 5, ReadFrom pulls the same tags back in the same order, and
 * Display prints them by name. The tag numbers are the contract between WriteTo and ReadFrom, so a
 * field must keep the same tag in both or its value lands in the wrong property.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class ShortLineStrategy : ProtocolStruct
    {
        /// <summary>
        /// Strings start empty and numbers start at zero, so a freshly constructed object has no
        /// null string fields.
        /// </summary>
        private string sDtSecCode_ = string.Empty;
        private int iTime_ = 0;
        private int ePanKouType_ = 0;
        private string sInfo_ = string.Empty;
        private float fNow_ = 0;
        private float fClose_ = 0;
        public ShortLineStrategy()
        {
        }
        public string sDtSecCode { get { return sDtSecCode_; } set { sDtSecCode_ = value; } }
        public int iTime { get { return iTime_; } set { iTime_ = value; } }
        public int ePanKouType { get { return ePanKouType_; } set { ePanKouType_ = value; } }
        public string sInfo { get { return sInfo_; } set { sInfo_ = value; } }
        public float fNow { get { return fNow_; } set { fNow_ = value; } }
        public float fClose { get { return fClose_; } set { fClose_ = value; } }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            // Writes go through a new stream built around the given one rather than to es
            // directly; every WriteTo in these models does the same.
            var os = new ProtocolEncodeStream(es);
            os.Write(this.sDtSecCode, 0);
            os.Write(this.iTime, 1);
            os.Write(this.ePanKouType, 2);
            os.Write(this.sInfo, 3);
            os.Write(this.fNow, 4);
            os.Write(this.fClose, 5);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Each Read is passed the field's current value, whose type picks the overload, and
            // the tag that WriteTo used for that field; the trailing false is the same for every
            // field.
            this.sDtSecCode = _is.Read(this.sDtSecCode, 0, false);
            this.iTime = _is.Read(this.iTime, 1, false);
            this.ePanKouType = _is.Read(this.ePanKouType, 2, false);
            this.sInfo = _is.Read(this.sInfo, 3, false);
            this.fNow = _is.Read(this.fNow, 4, false);
            this.fClose = _is.Read(this.fClose, 5, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(this.sDtSecCode, "sDtSecCode");
            displayer.Display(this.iTime, "iTime");
            displayer.Display(this.ePanKouType, "ePanKouType");
            displayer.Display(this.sInfo, "sInfo");
            displayer.Display(this.fNow, "fNow");
            displayer.Display(this.fClose, "fClose");
        }
    }
}
