/*
 * Describes one monitor item by type, colour, data type, name and level, serialized under tags 0
 * to 4 and printed by Display in the same order. It also carries a checked flag that none of
 * WriteTo, ReadFrom or Display touches, so that flag lives only on the local object.
 */
using LANBENOR.Core.Protocol;
using System;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class ShortWizardItemType : ProtocolStruct
    {
        /// <summary>
        /// Defaults to true and is never encoded, so a fresh instance filled by ReadFrom reports
        /// true whatever the sender's instance held; carrying the flag across a round trip needs
        /// separate handling.
        /// </summary>
        private bool isChecked_ = true;
        private int eMonitorType_ = 0;
        private int eMonitorColor_ = 0;
        private int eMonitorDataType_ = 0;
        private String sMonitorName_ = String.Empty;
        private int iLevel_ = 0;

        public ShortWizardItemType()
        {
        }

        public bool IsChecked { get { return isChecked_; } set { isChecked_ = value; } }
        public int eMonitorType { get { return eMonitorType_; } set { eMonitorType_ = value; } }
        public int eMonitorColor { get { return eMonitorColor_; } set { eMonitorColor_ = value; } }
        public int eMonitorDataType { get { return eMonitorDataType_; } set { eMonitorDataType_ = value; } }
        public string sMonitorName { get { return sMonitorName_; } set { sMonitorName_ = value; } }
        public int iLevel { get { return iLevel_; } set { iLevel_ = value; } }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            var os = new ProtocolEncodeStream(es);
            // Tags start at 0 with eMonitorType. IsChecked has no tag, so putting it on the stream
            // would need a new tag number, 5, added to WriteTo, ReadFrom and Display alike.
            os.Write(this.eMonitorType, 0);
            os.Write(this.eMonitorColor, 1);
            os.Write(this.eMonitorDataType, 2);
            os.Write(this.sMonitorName, 3);
            os.Write(this.iLevel, 4);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.eMonitorType = _is.Read(this.eMonitorType, 0, false);
            this.eMonitorColor = _is.Read(this.eMonitorColor, 1, false);
            this.eMonitorDataType = _is.Read(this.eMonitorDataType, 2, false);
            this.sMonitorName = _is.Read(this.sMonitorName, 3, false);
            this.iLevel = _is.Read(this.iLevel, 4, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(this.eMonitorType, "eMonitorType");
            displayer.Display(this.eMonitorColor, "eMonitorColor");
            displayer.Display(this.eMonitorDataType, "eMonitorDataType");
            displayer.Display(this.sMonitorName, "sMonitorName");
            displayer.Display(this.iLevel, "iLevel");
        }
    }
}
