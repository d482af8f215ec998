/*
 * Bundles a company description: profile and capital-structure records, several lists for revenue
 * breakdown, dividends, shareholders, fund holders, concepts, plates, executives and industry
 * comparison, a main-holder record, and date strings paired with the holder lists, all encoded
 * under tags 0 to 14. ReadFrom reads single records with Read<T> and reads lists and strings with
 * Read, passing each field's current value. Display prints all fifteen fields by name in the same
 * order. Two lists share the element type TopShareholder at tags 4 and 13, each with its own date
 * string at tags 7 and 14, so only the tag decides which list a decoded set of holders lands in.
 */
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;

using LANBENOR.Core.Protocol;


namespace LANBENOR.Model
{
    ///公司介绍结构
    public sealed class CompanyDesc : ProtocolStruct
    {
        /// <summary>
        /// Lists and records start null and the three date strings start empty, so encoding an
        /// instance whose lists were never filled passes null lists to Write.
        /// </summary>
        public CompanyDesc()
        {
        }
        public CompanyProfile stCompanyProfile
        {
            get { return m_stCompanyProfile; }
            set { m_stCompanyProfile = value; }
        }
        public List<PrimeOperatingRevenue> vPrimeOperatingRevenue
        {
            get { return m_vPrimeOperatingRevenue; }
            set { m_vPrimeOperatingRevenue = value; }
        }
        public List<DividendPayingPlacing> vDividendPayingPlacing
        {
            get { return m_vDividendPayingPlacing; }
            set { m_vDividendPayingPlacing = value; }
        }
        public CapitalStructure stCapitalStructure
        {
            get { return m_stCapitalStructure; }
            set { m_stCapitalStructure = value; }
        }
        public List<TopShareholder> vTopShareholder
        {
            get { return m_vTopShareholder; }
            set { m_vTopShareholder = value; }
        }
        public List<Fundsholder> vFundsholder
        {
            get { return m_vFundsholder; }
            set { m_vFundsholder = value; }
        }
        public List<ConcInfo> vConcInfo
        {
            get { return m_vConcInfo; }
            set { m_vConcInfo = value; }
        }
        public string sTopShareholderDate
        {
            get { return m_sTopShareholderDate; }
            set { m_sTopShareholderDate = value; }
        }
        public string sFundsholderDate
        {
            get { return m_sFundsholderDate; }
            set { m_sFundsholderDate = value; }
        }
        public List<PlateInfo> vPlateInfo
        {
            get { return m_vPlateInfo; }
            set { m_vPlateInfo = value; }
        }
        public List<SeniorExecutive> vtSExecutive
        {
            get { return m_vtSExecutive; }
            set { m_vtSExecutive = value; }
        }
        public List<IndustryCompare> vtIndustryCompare
        {
            get { return m_vtIndustryCompare; }
            set { m_vtIndustryCompare = value; }
        }
        public MainHolder stMainHolder
        {
            get { return m_stMainHolder; }
            set { m_stMainHolder = value; }
        }
        public List<TopShareholder> vTopHolder
        {
            get { return m_vTopHolder; }
            set { m_vTopHolder = value; }
        }
        public string sTopHolderDate
        {
            get { return m_sTopHolderDate; }
            set { m_sTopHolderDate = value; }
        }
        #region Serialization

        /// <summary>
        /// Emits the fifteen fields in tag order 0 to 14; a new field has to take tag 15 or above
        /// here and in ReadFrom, since reusing a number would collide with an existing field.
        /// </summary>
        override public void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(stCompanyProfile, 0);
            _os.Write(vPrimeOperatingRevenue, 1);
            _os.Write(vDividendPayingPlacing, 2);
            _os.Write(stCapitalStructure, 3);
            _os.Write(vTopShareholder, 4);
            _os.Write(vFundsholder, 5);
            _os.Write(vConcInfo, 6);
            _os.Write(sTopShareholderDate, 7);
            _os.Write(sFundsholderDate, 8);
            _os.Write(vPlateInfo, 9);
            _os.Write(vtSExecutive, 10);
            _os.Write(vtIndustryCompare, 11);
            _os.Write(stMainHolder, 12);
            _os.Write(vTopHolder, 13);
            _os.Write(sTopHolderDate, 14);
        }

        /// <summary>
        /// Every field is reassigned from the stream; for list fields the current list, possibly
        /// null, goes in as the first argument to Read and the returned list replaces it.
        /// </summary>
        override public void ReadFrom(ProtocolDecodeStream _is)
        {
            this.stCompanyProfile = _is.Read<CompanyProfile>(0, false);
            this.vPrimeOperatingRevenue = _is.Read(vPrimeOperatingRevenue, 1, false);
            this.vDividendPayingPlacing = _is.Read(vDividendPayingPlacing, 2, false);
            this.stCapitalStructure = _is.Read<CapitalStructure>(3, false);
            // Tag 4 fills vTopShareholder while tag 13 fills vTopHolder; both decode to
            // List<TopShareholder>, so swapping the two numbers would compile yet exchange the
            // lists.
            this.vTopShareholder = _is.Read(vTopShareholder, 4, false);
            this.vFundsholder = _is.Read(vFundsholder, 5, false);
            this.vConcInfo = _is.Read(vConcInfo, 6, false);
            this.sTopShareholderDate = _is.Read(sTopShareholderDate, 7, false);
            this.sFundsholderDate = _is.Read(sFundsholderDate, 8, false);
            this.vPlateInfo = _is.Read(vPlateInfo, 9, false);
            this.vtSExecutive = _is.Read(vtSExecutive, 10, false);
            this.vtIndustryCompare = _is.Read(vtIndustryCompare, 11, false);
            this.stMainHolder = _is.Read<MainHolder>(12, false);
            this.vTopHolder = _is.Read(vTopHolder, 13, false);
            this.sTopHolderDate = _is.Read(sTopHolderDate, 14, false);
        }
        /// <summary>
        /// Writes labelled entries for all fifteen fields in tag order, using the property names as
        /// string labels at the given _level.
        /// </summary>
        override public void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(stCompanyProfile, "stCompanyProfile");
            _ds.Display(vPrimeOperatingRevenue, "vPrimeOperatingRevenue");
            _ds.Display(vDividendPayingPlacing, "vDividendPayingPlacing");
            _ds.Display(stCapitalStructure, "stCapitalStructure");
            _ds.Display(vTopShareholder, "vTopShareholder");
            _ds.Display(vFundsholder, "vFundsholder");
            _ds.Display(vConcInfo, "vConcInfo");
            _ds.Display(sTopShareholderDate, "sTopShareholderDate");
            _ds.Display(sFundsholderDate, "sFundsholderDate");
            _ds.Display(vPlateInfo, "vPlateInfo");
            _ds.Display(vtSExecutive, "vtSExecutive");
            _ds.Display(vtIndustryCompare, "vtIndustryCompare");
            _ds.Display(stMainHolder, "stMainHolder");
            _ds.Display(vTopHolder, "vTopHolder");
            _ds.Display(sTopHolderDate, "sTopHolderDate");
        }
        #endregion
        private CompanyProfile m_stCompanyProfile;
        private List<PrimeOperatingRevenue> m_vPrimeOperatingRevenue;
        private List<DividendPayingPlacing> m_vDividendPayingPlacing;
        private CapitalStructure m_stCapitalStructure;
        private List<TopShareholder> m_vTopShareholder;
        private List<Fundsholder> m_vFundsholder;
        private List<ConcInfo> m_vConcInfo;
        /// <summary>
        /// The date strings start as string.Empty rather than null, unlike the lists and records
        /// declared around them.
        /// </summary>
        private string m_sTopShareholderDate = string.Empty;
        private string m_sFundsholderDate = string.Empty;
        private List<PlateInfo> m_vPlateInfo;
        private List<SeniorExecutive> m_vtSExecutive;
        private List<IndustryCompare> m_vtIndustryCompare;
        private MainHolder m_stMainHolder;
        private List<TopShareholder> m_vTopHolder;
        private string m_sTopHolderDate = string.Empty;
    };
};
