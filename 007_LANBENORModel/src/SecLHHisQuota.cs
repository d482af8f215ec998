/*
 * Carries a main title, a list of SecHisSingalQuota entries, banner text and links, and an integer
 * type, and moves them through a tagged protocol stream. WriteTo and ReadFrom use tags 0 to 5 in
 * declaration order, and Display prints the same six fields under their property names.
 */
using System.Collections.Generic;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class SecLHHisQuota : ProtocolStruct
    {
        private string m_sMainTitle = string.Empty;
        /// <summary>
        /// Has no initializer, so it stays null until assigned or read, unlike the string fields,
        /// which start empty.
        /// </summary>
        private List<SecHisSingalQuota> m_vQuota;
        private string m_sBannerUrl = string.Empty;
        private string m_sBannerDesc = string.Empty;
        /// <summary>
        /// Plain integer on the wire; nothing in this class limits its values.
        /// </summary>
        private int m_iType;
        private string m_sBannerSkipUrl = string.Empty;

        public string sMainTitle
        {
            get { return m_sMainTitle; }
            set { m_sMainTitle = value; }
        }

        public List<SecHisSingalQuota> vQuota
        {
            get { return m_vQuota; }
            set { m_vQuota = value; }
        }

        public string sBannerUrl
        {
            get { return m_sBannerUrl; }
            set { m_sBannerUrl = value; }
        }

        public string sBannerDesc
        {
            get { return m_sBannerDesc; }
            set { m_sBannerDesc = value; }
        }

        public int iType
        {
            get { return m_iType; }
            set { m_iType = value; }
        }

        public string sBannerSkipUrl
        {
            get { return m_sBannerSkipUrl; }
            set { m_sBannerSkipUrl = value; }
        }

        /// <summary>
        /// Tag numbers form the wire contract. Renumbering or reordering them here without matching
        /// changes in ReadFrom breaks decoding of data encoded earlier.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream _os)
        {
            ProtocolEncodeStream _tmpos11366 = new ProtocolEncodeStream(_os);
            _tmpos11366.Write(this.m_sMainTitle, 0);
            _tmpos11366.Write(this.m_vQuota, 1);
            _tmpos11366.Write(this.m_sBannerUrl, 2);
            _tmpos11366.Write(this.m_sBannerDesc, 3);
            _tmpos11366.Write(this.m_iType, 4);
            _tmpos11366.Write(this.m_sBannerSkipUrl, 5);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.m_sMainTitle = _is.Read(this.m_sMainTitle, 0, false);
            // The list read passes the current list into Read together with tag 1, like the scalar
            // reads around it.
            this.m_vQuota = _is.Read<SecHisSingalQuota>(this.m_vQuota, 1, false);
            this.m_sBannerUrl = _is.Read(this.m_sBannerUrl, 2, false);
            this.m_sBannerDesc = _is.Read(this.m_sBannerDesc, 3, false);
            this.m_iType = _is.Read(this.m_iType, 4, false);
            this.m_sBannerSkipUrl = _is.Read(this.m_sBannerSkipUrl, 5, false);
        }

        public override void Display(System.Text.StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds11367 = new ProtocolDisplayer(_os, _level);
            _ds11367.Display(this.m_sMainTitle, "sMainTitle");
            _ds11367.Display(this.m_vQuota, "vQuota");
            _ds11367.Display(this.m_sBannerUrl, "sBannerUrl");
            _ds11367.Display(this.m_sBannerDesc, "sBannerDesc");
            _ds11367.Display(this.m_iType, "iType");
            _ds11367.Display(this.m_sBannerSkipUrl, "sBannerSkipUrl");
        }

    }
}
