/*
 * Describes a company by code, name and a free-text style or introduction string, plus a nested
 * list of LHBCompany entries, and serializes them through the protocol streams under tags 0 to 3.
 * Each field keeps one tag across WriteTo and ReadFrom. Display walks the fields in that same
 * order, so a new field needs the next unused tag in all three methods.
 */
using LANBENOR.Core.Protocol;
using System;
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class LHBCompanySummary : ProtocolStruct
    {
        private string companyCode = String.Empty;
        private string companyName = String.Empty;
        private string styleAndIntroduction = String.Empty;
        /// <summary>
        /// Null until set or read, while the three strings instead start as empty strings.
        /// </summary>
        private List<LHBCompany> seatList;
        public string sCompanyCode
        {
            get { return companyCode; }
            set { companyCode = value; }
        }

        public string sCompanyName
        {
            get { return companyName; }
            set { companyName = value; }
        }

        public string sStyleAndIntroduction
        {
            get { return styleAndIntroduction; }
            set { styleAndIntroduction = value; }
        }

        public List<LHBCompany> vSeat
        {
            get { return seatList; }
            set { seatList = value; }
        }
      
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.sCompanyCode, 0);
            _os.Write(this.sCompanyName, 1);
            _os.Write(this.sStyleAndIntroduction, 2);
            // The list goes out last, under tag 3, through the ICollection overload of Write.
            _os.Write<LHBCompany>((ICollection<LHBCompany>)this.vSeat, 3);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.sCompanyCode = _is.Read(this.sCompanyCode, 0, false);
            this.sCompanyName = _is.Read(this.sCompanyName, 1, false);
            this.sStyleAndIntroduction = _is.Read(this.sStyleAndIntroduction, 2, false);
            // The current list is handed to Read and replaced by whatever Read returns.
            this.vSeat = _is.Read<LHBCompany>(this.vSeat, 3, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.sCompanyCode, "sCompanyCode");
            _ds.Display(this.sCompanyName, "sCompanyName");
            _ds.Display(this.sStyleAndIntroduction, "sStyleAndIntroduction");
            _ds.Display<LHBCompany>(this.vSeat, "vSeat");
        }
    }
}
