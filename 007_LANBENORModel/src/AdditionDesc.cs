/*
 * Describes one security entry with 22 fields under tags 0 to 21. These hold identifiers and a
 * name, a process stage and its date, fund, count and price figures, issue object and project
 * text, the latest price and a diff rate, an industry, a progress list, a list of related
 * announcements and six further floats. WriteTo and ReadFrom walk the fields in the same tag
 * order, so a new field needs the next free tag in both and a matching line in Display. The two
 * lists start null and use the generic list overloads, and every other field is a string or float
 * that starts empty or at zero.
 */
using System;
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class AdditionDesc : ProtocolStruct
    {
        private string id = String.Empty;
        /// <summary>
        /// Two code strings are kept side by side, sDtSecCode at tag 1 and sSecCode at tag 2, and
        /// the class does not derive one from the other.
        /// </summary>
        private string dtSecCode = String.Empty;
        private string secCode = String.Empty;
        private string secName = String.Empty;
        private string process = String.Empty;
        /// <summary>
        /// The process date is a string, unlike the int dates in AchieveBase, so no numeric
        /// handling of it happens here.
        /// </summary>
        private string processDate = String.Empty;
        /// <summary>
        /// Fund, count and price are floats, so they carry single-precision rounding, and no unit
        /// is fixed in this class.
        /// </summary>
        private float fund = 0f;
        private float count = 0f;
        private float price = 0f;
        /// <summary>
        /// This field backs the property sObject, and that property name is the one used in the
        /// read, the write and the display label.
        /// </summary>
        private string issueObject = String.Empty;
        private string project = String.Empty;
        private float latestPrice = 0f;
        /// <summary>
        /// The diff rate is stored as sent, and the class does not compute it from price and
        /// latestPrice.
        /// </summary>
        private float diffRate = 0f;
        private string industry = String.Empty;
        /// <summary>
        /// Neither list is created by the constructor, so reading vProgress or vRelAnnc on a fresh
        /// instance gives null.
        /// </summary>
        private List<AdditionProgress> progress = null;
        private List<NewsDesc> relAnnc = null;
        /// <summary>
        /// The six floats from here onward occupy tags 16 to 21, after the two lists.
        /// </summary>
        private float hairCuts = 0f;
        private float fundRate = 0f;
        private float peRatio = 0f;
        private float score = 0f;
        private float increase = 0f;
        private float declPrice = 0f;

        public AdditionDesc()
        {
        }

        public string sId
        {
            get { return this.id; }
            set { this.id = value; }
        }
        public string sDtSecCode
        {
            get { return this.dtSecCode; }
            set { this.dtSecCode = value; }
        }
        public string sSecCode
        {
            get { return this.secCode; }
            set { this.secCode = value; }
        }
        public string sSecName
        {
            get { return this.secName; }
            set { this.secName = value; }
        }
        public string sProcess
        {
            get { return this.process; }
            set { this.process = value; }
        }
        public string sProcessDate
        {
            get { return this.processDate; }
            set { this.processDate = value; }
        }
        public float fFund
        {
            get { return this.fund; }
            set { this.fund = value; }
        }
        public float fCount
        {
            get { return this.count; }
            set { this.count = value; }
        }
        public float fPrice
        {
            get { return this.price; }
            set { this.price = value; }
        }
        public string sObject
        {
            get { return this.issueObject; }
            set { this.issueObject = value; }
        }
        public string sProject
        {
            get { return this.project; }
            set { this.project = value; }
        }
        public float fLatestPrice
        {
            get { return this.latestPrice; }
            set { this.latestPrice = value; }
        }
        public float fDiffRate
        {
            get { return this.diffRate; }
            set { this.diffRate = value; }
        }
        public string sIndustry
        {
            get { return this.industry; }
            set { this.industry = value; }
        }
        public List<AdditionProgress> vProgress
        {
            get { return this.progress; }
            set { this.progress = value; }
        }
        public List<NewsDesc> vRelAnnc
        {
            get { return this.relAnnc; }
            set { this.relAnnc = value; }
        }
        public float fHairCuts
        {
            get { return this.hairCuts; }
            set { this.hairCuts = value; }
        }
        public float fFundRate
        {
            get { return this.fundRate; }
            set { this.fundRate = value; }
        }
        public float fPERatio
        {
            get { return this.peRatio; }
            set { this.peRatio = value; }
        }
        public float fScore
        {
            get { return this.score; }
            set { this.score = value; }
        }
        public float fIncrease
        {
            get { return this.increase; }
            set { this.increase = value; }
        }
        public float fDeclPrice
        {
            get { return this.declPrice; }
            set { this.declPrice = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.sId, 0);
            _os.Write(this.sDtSecCode, 1);
            _os.Write(this.sSecCode, 2);
            _os.Write(this.sSecName, 3);
            _os.Write(this.sProcess, 4);
            _os.Write(this.sProcessDate, 5);
            _os.Write(this.fFund, 6);
            _os.Write(this.fCount, 7);
            _os.Write(this.fPrice, 8);
            _os.Write(this.sObject, 9);
            _os.Write(this.sProject, 10);
            _os.Write(this.fLatestPrice, 11);
            _os.Write(this.fDiffRate, 12);
            _os.Write(this.sIndustry, 13);
            // The lists are written at tags 14 and 15 through the generic Write<T>, between the
            // scalar industry at tag 13 and the trailing floats.
            _os.Write<AdditionProgress>(this.vProgress, 14);
            _os.Write<NewsDesc>(this.vRelAnnc, 15);
            _os.Write(this.fHairCuts, 16);
            _os.Write(this.fFundRate, 17);
            _os.Write(this.fPERatio, 18);
            _os.Write(this.fScore, 19);
            _os.Write(this.fIncrease, 20);
            _os.Write(this.fDeclPrice, 21);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The reads follow tag order 0 to 21. Each scalar read takes the field's current value
            // and each list read takes the current reference, and the returned value replaces the
            // field.
            this.sId = _is.Read(this.sId, 0, false);
            this.sDtSecCode = _is.Read(this.sDtSecCode, 1, false);
            this.sSecCode = _is.Read(this.sSecCode, 2, false);
            this.sSecName = _is.Read(this.sSecName, 3, false);
            this.sProcess = _is.Read(this.sProcess, 4, false);
            this.sProcessDate = _is.Read(this.sProcessDate, 5, false);
            this.fFund = _is.Read(this.fFund, 6, false);
            this.fCount = _is.Read(this.fCount, 7, false);
            this.fPrice = _is.Read(this.fPrice, 8, false);
            this.sObject = _is.Read(this.sObject, 9, false);
            this.sProject = _is.Read(this.sProject, 10, false);
            this.fLatestPrice = _is.Read(this.fLatestPrice, 11, false);
            this.fDiffRate = _is.Read(this.fDiffRate, 12, false);
            this.sIndustry = _is.Read(this.sIndustry, 13, false);
            // The current lists, which are null on a fresh instance, go into Read and are replaced
            // by the lists it returns.
            this.vProgress = _is.Read<AdditionProgress>(this.vProgress, 14, false);
            this.vRelAnnc = _is.Read<NewsDesc>(this.vRelAnnc, 15, false);
            this.fHairCuts = _is.Read(this.fHairCuts, 16, false);
            this.fFundRate = _is.Read(this.fFundRate, 17, false);
            this.fPERatio = _is.Read(this.fPERatio, 18, false);
            this.fScore = _is.Read(this.fScore, 19, false);
            this.fIncrease = _is.Read(this.fIncrease, 20, false);
            this.fDeclPrice = _is.Read(this.fDeclPrice, 21, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            // The labels are literal strings, so the issue object field is shown as sObject, the
            // property's name, rather than by its backing field's name.
            _ds.Display(this.sId, "sId");
            _ds.Display(this.sDtSecCode, "sDtSecCode");
            _ds.Display(this.sSecCode, "sSecCode");
            _ds.Display(this.sSecName, "sSecName");
            _ds.Display(this.sProcess, "sProcess");
            _ds.Display(this.sProcessDate, "sProcessDate");
            _ds.Display(this.fFund, "fFund");
            _ds.Display(this.fCount, "fCount");
            _ds.Display(this.fPrice, "fPrice");
            _ds.Display(this.sObject, "sObject");
            _ds.Display(this.sProject, "sProject");
            _ds.Display(this.fLatestPrice, "fLatestPrice");
            _ds.Display(this.fDiffRate, "fDiffRate");
            _ds.Display(this.sIndustry, "sIndustry");
            _ds.Display<AdditionProgress>(this.vProgress, "vProgress");
            _ds.Display<NewsDesc>(this.vRelAnnc, "vRelAnnc");
            _ds.Display(this.fHairCuts, "fHairCuts");
            _ds.Display(this.fFundRate, "fFundRate");
            _ds.Display(this.fPERatio, "fPERatio");
            _ds.Display(this.fScore, "fScore");
            _ds.Display(this.fIncrease, "fIncrease");
            _ds.Display(this.fDeclPrice, "fDeclPrice");
        }
    }
}
