/*
 * Carries one company's profile as fifteen text fields and one list of strings through the binary
 * protocol layer. WriteTo sends each field under a fixed numeric tag from 0 to 15, ReadFrom reads
 * them back under the same tags, and Display hands each field with its name to a
 * ProtocolDisplayer. The tag numbers tie the three methods together: a field written under one tag
 * must be read under that same tag, or its value lands in the wrong property. The properties are
 * plain accessors over private fields with no checks.
 */
namespace LANBENOR.Model
{
    using LANBENOR.Core.Protocol;
    using System.Collections.Generic;

    public sealed class CompanyProfile : ProtocolStruct
    {
        /// <summary>
        /// Has no initializer, unlike the string fields, so vController is null until it is
        /// assigned or filled by ReadFrom.
        /// </summary>
        private List<string> _controller;
        /// <summary>
        /// Each string field starts as the empty string rather than null. That is the value WriteTo
        /// sends for any field never set, and the value ReadFrom passes in as the current value.
        /// </summary>
        private string _name = string.Empty;
        private string _listingDate = string.Empty;
        private string _issuePrice = string.Empty;
        private string _issuanceNumber = string.Empty;
        private string _region = string.Empty;
        private string _industry = string.Empty;
        private string _mainBusiness = string.Empty;
        private string _listedAddr = string.Empty;
        private string _country = string.Empty;
        private string _secCategory = string.Empty;
        private string _tradingUnit = string.Empty;
        private string _transferType = string.Empty;
        private string _marketStartDate = string.Empty;
        private string _marketMakers = string.Empty;
        private string _registryLocate = string.Empty;

        /// <summary>
        /// Fields go out in tag order 0 to 15, with the list last under tag 15. The writes are made
        /// on a new ProtocolEncodeStream built from es, not on es directly.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream stream = new ProtocolEncodeStream(es);
            stream.Write(this.sName, 0);
            stream.Write(this.sListingDate, 1);
            stream.Write(this.sIssuePrice, 2);
            stream.Write(this.sIssuanceNumber, 3);
            stream.Write(this.sRegion, 4);
            stream.Write(this.sIndustry, 5);
            stream.Write(this.sMainBusiness, 6);
            stream.Write(this.sListedAddr, 7);
            stream.Write(this.sCountry, 8);
            stream.Write(this.sSecCategory, 9);
            stream.Write(this.sTradingUnit, 10);
            stream.Write(this.sTransferType, 11);
            stream.Write(this.sMarketStartDate, 12);
            stream.Write(this.sMarketMakers, 13);
            stream.Write(this.sRegistryLocate, 14);
            // The generic overload is called with element type string for the list.
            stream.Write<string>(this.vController, 15);
        }

        /// <summary>
        /// Each read passes the property's current value, its tag and false, then assigns the
        /// result back. The tag here must match the one used in WriteTo. Renumbering a tag on only
        /// one side would break a write-then-read round trip.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.sName = _is.Read(this.sName, 0, false);
            this.sListingDate = _is.Read(this.sListingDate, 1, false);
            this.sIssuePrice = _is.Read(this.sIssuePrice, 2, false);
            this.sIssuanceNumber = _is.Read(this.sIssuanceNumber, 3, false);
            this.sRegion = _is.Read(this.sRegion, 4, false);
            this.sIndustry = _is.Read(this.sIndustry, 5, false);
            this.sMainBusiness = _is.Read(this.sMainBusiness, 6, false);
            this.sListedAddr = _is.Read(this.sListedAddr, 7, false);
            this.sCountry = _is.Read(this.sCountry, 8, false);
            this.sSecCategory = _is.Read(this.sSecCategory, 9, false);
            this.sTradingUnit = _is.Read(this.sTradingUnit, 10, false);
            this.sTransferType = _is.Read(this.sTransferType, 11, false);
            this.sMarketStartDate = _is.Read(this.sMarketStartDate, 12, false);
            this.sMarketMakers = _is.Read(this.sMarketMakers, 13, false);
            this.sRegistryLocate = _is.Read(this.sRegistryLocate, 14, false);
            // The list read uses the generic overload with the current list, which is null on a
            // fresh instance.
            this.vController = _is.Read<string>(this.vController, 15, false);
        }

        /// <summary>
        /// Labels are the property names written as string literals, so renaming a property does
        /// not change what Display prints unless the label is updated too.
        /// </summary>
        public override void Display(System.Text.StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(this.sName, "sName");
            displayer.Display(this.sListingDate, "sListingDate");
            displayer.Display(this.sIssuePrice, "sIssuePrice");
            displayer.Display(this.sIssuanceNumber, "sIssuanceNumber");
            displayer.Display(this.sRegion, "sRegion");
            displayer.Display(this.sIndustry, "sIndustry");
            displayer.Display(this.sMainBusiness, "sMainBusiness");
            displayer.Display(this.sListedAddr, "sListedAddr");
            displayer.Display(this.sCountry, "sCountry");
            displayer.Display(this.sSecCategory, "sSecCategory");
            displayer.Display(this.sTradingUnit, "sTradingUnit");
            displayer.Display(this.sTransferType, "sTransferType");
            displayer.Display(this.sMarketStartDate, "sMarketStartDate");
            displayer.Display(this.sMarketMakers, "sMarketMakers");
            displayer.Display(this.sRegistryLocate, "sRegistryLocate");
            displayer.Display<string>(this.vController, "vController");
        }

        /// <summary>
        /// None of the string properties validates its input. Assigning null replaces the empty
        /// default with null, and WriteTo then passes that null on.
        /// </summary>
        public string sName
        {
            get => 
                this._name;
            set => 
                this._name = value;
        }

        public string sListingDate
        {
            get => 
                this._listingDate;
            set => 
                this._listingDate = value;
        }

        public string sIssuePrice
        {
            get => 
                this._issuePrice;
            set => 
                this._issuePrice = value;
        }

        public string sIssuanceNumber
        {
            get => 
                this._issuanceNumber;
            set => 
                this._issuanceNumber = value;
        }

        public string sRegion
        {
            get => 
                this._region;
            set => 
                this._region = value;
        }

        public string sIndustry
        {
            get => 
                this._industry;
            set => 
                this._industry = value;
        }

        public string sMainBusiness
        {
            get => 
                this._mainBusiness;
            set => 
                this._mainBusiness = value;
        }

        public string sListedAddr
        {
            get => 
                this._listedAddr;
            set => 
                this._listedAddr = value;
        }

        public string sCountry
        {
            get => 
                this._country;
            set => 
                this._country = value;
        }

        public string sSecCategory
        {
            get => 
                this._secCategory;
            set => 
                this._secCategory = value;
        }

        public string sTradingUnit
        {
            get => 
                this._tradingUnit;
            set => 
                this._tradingUnit = value;
        }

        public string sTransferType
        {
            get => 
                this._transferType;
            set => 
                this._transferType = value;
        }

        public string sMarketStartDate
        {
            get => 
                this._marketStartDate;
            set => 
                this._marketStartDate = value;
        }

        public string sMarketMakers
        {
            get => 
                this._marketMakers;
            set => 
                this._marketMakers = value;
        }

        public string sRegistryLocate
        {
            get => 
                this._registryLocate;
            set => 
                this._registryLocate = value;
        }

        /// <summary>
        /// The list is handed out by reference, so a caller that adds items changes the list this
        /// instance holds.
        /// </summary>
        public List<string> vController
        {
            get => 
                this._controller;
            set => 
                this._controller = value;
        }
    }
}
