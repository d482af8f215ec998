/*
 * Requests a page of news for several securities: a list of security codes, a page number, a page
 * size and a news type code, encoded under tags 0 to 3. A new request carries page 1 and a page
 * size of 8 unless these are changed.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class MultiSecNewsReq : ProtocolStruct
    {
        public MultiSecNewsReq()
        {
        }

        /// <summary>
        /// The code list has no initializer and stays null until it is assigned.
        /// </summary>
        public List<string> vDtSecCode { get; set; }

        public int iPageNo { get; set; } = 1;

        public int iPageSize { get; set; } = 8;

        public int eNewsType { get; set; }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.vDtSecCode, 0);
            _os.Write(this.iPageNo, 1);
            _os.Write(this.iPageSize, 2);
            _os.Write(this.eNewsType, 3);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.vDtSecCode = _is.Read(this.vDtSecCode, 0, false);
            this.iPageNo = _is.Read(this.iPageNo, 1, false);
            this.iPageSize = _is.Read(this.iPageSize, 2, false);
            this.eNewsType = _is.Read(this.eNewsType, 3, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.vDtSecCode, "vDtSecCode");
            _ds.Display(this.iPageNo, "iPageNo");
            _ds.Display(this.iPageSize, "iPageSize");
            _ds.Display(this.eNewsType, "eNewsType");
        }
    }
}
