/*
 * Carries one strategy entry through the tagged protocol as thirteen fields. WriteTo writes each
 * field under a fixed tag from 0 to 12, ReadFrom reads it back under the same tag, and Display
 * prints it under its public property name. Each property reads and writes its backing field
 * directly with no checks, so whatever a caller assigns is what gets encoded. Strings start empty
 * and numbers start at zero, while the two lists start null until they are set or decoded.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class StrategySubItem : ProtocolStruct
    {
        private string m_sId = string.Empty;
        private string m_sTitle = string.Empty;
        /// <summary>
        /// Stays null until assigned or decoded, as does m_vtIntelliStock; nothing here allocates
        /// an empty list, so the encode stream receives null for an unset list.
        /// </summary>
        private List<TagInfo> m_vtTagInfo;
        private List<Model.IntelliStock> m_vtIntelliStock;
        private string m_sUrl = string.Empty;
        private string m_sDate = string.Empty;
        private string m_sSource = string.Empty;
        private float m_fMaxRetAvgIncrease;
        private string m_sMaxRetUpBanner = string.Empty;
        /// <summary>
        /// Backs the iStatus property; the Display label carries the i prefix that the field name
        /// lacks.
        /// </summary>
        private int m_Status;
        private float m_fSuccPercent;
        private int m_SubscriptionsCount;
        /// <summary>
        /// Text form of the subscription count, stored apart from m_SubscriptionsCount; nothing in
        /// this class keeps the two in step, so a caller that sets one must set the other.
        /// </summary>
        private string m_SubscriptionsCountStr = string.Empty;


        public StrategySubItem()
        {
        }

        public string sId { get { return this.m_sId; } set { this.m_sId = value; } }
        public string sTitle { get { return this.m_sTitle; } set { this.m_sTitle = value; } }
        public List<TagInfo> vtTagInfo { get { return this.m_vtTagInfo; } set { this.m_vtTagInfo = value; } }
        public List<Model.IntelliStock> vtIntelliStock { get { return this.m_vtIntelliStock; } set { this.m_vtIntelliStock = value; } }
        public string sUrl { get { return this.m_sUrl; } set { this.m_sUrl = value; } }
        public string sDate { get { return this.m_sDate; } set { this.m_sDate = value; } }
        public string sSource { get { return this.m_sSource; } set { this.m_sSource = value; } }
        public float fMaxRetAvgIncrease { get { return this.m_fMaxRetAvgIncrease; } set { this.m_fMaxRetAvgIncrease = value; } }
        public string sMaxRetUpBanner { get { return this.m_sMaxRetUpBanner; } set { this.m_sMaxRetUpBanner = value; } }
        public int iStatus { get { return this.m_Status; } set { this.m_Status = value; } }
        public float fSuccPercent { get { return this.m_fSuccPercent; } set { this.m_fSuccPercent = value; } }
        public int iSubscriptionsCount { get { return this.m_SubscriptionsCount; } set { this.m_SubscriptionsCount = value; } }
        public string sSubscriptionsCount { get { return this.m_SubscriptionsCountStr; } set { this.m_SubscriptionsCountStr = value; } }
        /// <summary>
        /// Wraps es in a new encode stream and writes every field in tag order 0 to 12. The tag
        /// given to each field here must be the one ReadFrom uses for it, or decoded values land in
        /// the wrong fields.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream ss = new ProtocolEncodeStream(es);
            ss.Write(this.m_sId, 0);
            ss.Write(this.m_sTitle, 1);
            ss.Write(this.m_vtTagInfo, 2);
            ss.Write(this.m_vtIntelliStock, 3);
            ss.Write(this.m_sUrl, 4);
            ss.Write(this.m_sDate, 5);
            ss.Write(this.m_sSource, 6);
            ss.Write(this.m_fMaxRetAvgIncrease, 7);
            ss.Write(this.m_sMaxRetUpBanner, 8);
            ss.Write(this.m_Status, 9);
            ss.Write(this.m_fSuccPercent, 10);
            ss.Write(this.m_SubscriptionsCount, 11);
            ss.Write(this.m_SubscriptionsCountStr, 12);
        }
        /// <summary>
        /// Each Read receives the field's current value and its tag, and the returned value
        /// replaces the field. The tags mirror WriteTo one for one.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.m_sId = _is.Read(this.m_sId, 0, false);
            this.m_sTitle = _is.Read(this.m_sTitle, 1, false);
            this.m_vtTagInfo = _is.Read(this.m_vtTagInfo, 2, false);
            this.m_vtIntelliStock = _is.Read(this.m_vtIntelliStock, 3, false);
            this.m_sUrl = _is.Read(this.m_sUrl, 4, false);
            this.m_sDate = _is.Read(this.m_sDate, 5, false);
            this.m_sSource = _is.Read(this.m_sSource, 6, false);
            this.m_fMaxRetAvgIncrease = _is.Read(this.m_fMaxRetAvgIncrease, 7, false);
            this.m_sMaxRetUpBanner = _is.Read(this.m_sMaxRetUpBanner, 8, false);
            this.m_Status = _is.Read(this.m_Status, 9, false);
            this.m_fSuccPercent = _is.Read(this.m_fSuccPercent, 10, false);
            this.m_SubscriptionsCount = _is.Read(this.m_SubscriptionsCount, 11, false);
            this.m_SubscriptionsCountStr = _is.Read(this.m_SubscriptionsCountStr, 12, false);
        }
        /// <summary>
        /// Labels follow the public property names rather than the field names, so m_Status prints
        /// as iStatus and m_SubscriptionsCountStr prints as sSubscriptionsCount.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.m_sId,"sId");
            _ds.Display(this.m_sTitle,"sTitle");
            _ds.Display(this.m_vtTagInfo,"vtTagInfo");
            _ds.Display(this.m_vtIntelliStock,"vtIntelliStock");
            _ds.Display(this.m_sUrl,"sUrl");
            _ds.Display(this.m_sDate,"sDate");
            _ds.Display(this.m_sSource,"sSource");
            _ds.Display(this.m_fMaxRetAvgIncrease,"fMaxRetAvgIncrease");
            _ds.Display(this.m_sMaxRetUpBanner,"sMaxRetUpBanner");
            _ds.Display(this.m_Status,"iStatus");
            _ds.Display(this.m_fSuccPercent,"fSuccPercent");
            _ds.Display(this.m_SubscriptionsCount,"iSubscriptionsCount");
            _ds.Display(this.m_SubscriptionsCountStr,"sSubscriptionsCount");
        }
    }
}
