/*
 * Carries ten reminder values as a protocol struct: an int sub-command, tip and reminder strings,
 * int time fields, a short repeat value, an int cycle type and two more ints. WriteTo serializes
 * each property under a fixed numeric tag from 0 to 9, ReadFrom reads the same tags back into the
 * same properties, and Display appends each value with its name to a StringBuilder. The three
 * methods share no state besides the properties themselves, so they can be called in any order on
 * one instance.
 */
using System.Text;
using System.Xml.Serialization;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class ReminderInfo : ProtocolStruct
    {
        public ReminderInfo() { }
        #region 协议属性
        private int m_iSubCmd;
        public int iSubCmd
        {
            get { return m_iSubCmd; }
            set { m_iSubCmd = value; }
        }

        /// <summary>
        /// String properties start as string.Empty, so a freshly constructed instance encodes empty
        /// strings rather than null.
        /// </summary>
        private string m_sTips = string.Empty;
        public string sTips
        {
            get { return m_sTips; }
            set { m_sTips = value; }
        }

        private int m_tTime;
        public int tTime
        {
            get { return m_tTime; }
            set { m_tTime = value; }
        }

        private short m_ucRepeateBit;
        public short ucRepeateBit
        {
            get { return m_ucRepeateBit; }
            set { m_ucRepeateBit = value; }
        }

        private int m_enmCycleType;
        public int enmCycleType
        {
            get { return m_enmCycleType; }
            set { m_enmCycleType = value; }
        }

        private string m_sRemindInfo = string.Empty;
        public string sRemindInfo
        {
            get { return m_sRemindInfo; }
            set { m_sRemindInfo = value; }
        }

        private int m_tModifiedTime;
        public int tModifiedTime
        {
            get { return m_tModifiedTime; }
            set { m_tModifiedTime = value; }
        }

        private string m_sModifiedRemindInfo = string.Empty;
        public string sModifiedRemindInfo
        {
            get { return m_sModifiedRemindInfo; }
            set { m_sModifiedRemindInfo = value; }
        }

        private int m_iNow;
        public int iNow
        {
            get { return m_iNow; }
            set { m_iNow = value; }
        }

        private int m_iCalcFlag;
        public int iCalcFlag
        {
            get { return m_iCalcFlag; }
            set { m_iCalcFlag = value; }
        }

        #endregion

        #region 协议编解码接口实现
        /// <summary>
        /// Tags follow declaration order, 0 through 9; a tag changed here must also change in
        /// ReadFrom, otherwise a value written under it would be read into a different property or
        /// not at all.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(iSubCmd, 0);
            _os.Write(sTips, 1);
            _os.Write(tTime, 2);
            _os.Write(ucRepeateBit, 3);
            _os.Write(enmCycleType, 4);
            _os.Write(sRemindInfo, 5);
            _os.Write(tModifiedTime, 6);
            _os.Write(sModifiedRemindInfo, 7);
            _os.Write(iNow, 8);
            _os.Write(iCalcFlag, 9);
        }

        /// <summary>
        /// Each Read gets the property's current value and the same tag WriteTo used, and its
        /// result is stored back, so a fresh instance supplies its constructor defaults, zero or
        /// string.Empty, as that argument.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.iSubCmd = _is.Read(this.iSubCmd, 0, false);
            this.sTips = _is.Read(this.sTips, 1, false);
            this.tTime = _is.Read(this.tTime, 2, false);
            this.ucRepeateBit = _is.Read(this.ucRepeateBit, 3, false);
            this.enmCycleType = _is.Read(this.enmCycleType, 4, false);
            this.sRemindInfo = _is.Read(this.sRemindInfo, 5, false);
            this.tModifiedTime = _is.Read(this.tModifiedTime, 6, false);
            this.sModifiedRemindInfo = _is.Read(this.sModifiedRemindInfo, 7, false);
            this.iNow = _is.Read(this.iNow, 8, false);
            this.iCalcFlag = _is.Read(this.iCalcFlag, 9, false);
        }


        /// <summary>
        /// Labels are string literals, not nameof, so renaming a property leaves its printed label
        /// unchanged.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.iSubCmd, "iSubCmd");
            _ds.Display(this.sTips, "sTips");
            _ds.Display(this.tTime, "tTime");
            _ds.Display(this.ucRepeateBit, "ucRepeateBit");
            _ds.Display(this.enmCycleType, "enmCycleType");
            _ds.Display(this.sRemindInfo, "sRemindInfo");
            _ds.Display(this.tModifiedTime, "tModifiedTime");
            _ds.Display(this.sModifiedRemindInfo, "sModifiedRemindInfo");
            _ds.Display(this.iNow, "iNow");
            _ds.Display(this.iCalcFlag, "iCalcFlag");
        }

        #endregion
    }
}
