/*
 * Returns one page of multi-security news together with paging figures, a return code and a
 * message. All seven fields are written and read under tags 0 to 6 in declaration order, and
 * Display dumps them in the same sequence. The item list is null until it is decoded or assigned,
 * while sRetMsg starts as an empty string.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class MultiSecNewsRsp : ProtocolStruct
    {
        public MultiSecNewsRsp()
        {
        }

        public int iPageNo { get; set; }

        public int iPageSize { get; set; }

        /// <summary>
        /// iTotal and iPageNum hold whatever values were decoded or set; nothing here recomputes
        /// them or checks them against iPageSize or the length of the list.
        /// </summary>
        public int iTotal { get; set; }

        public int iPageNum { get; set; }

        public List<MultiSecNewsItem> vMultiSecNewsItem { get; set; }

        /// <summary>
        /// The return code and message use tags 5 and 6, after the item list at tag 4.
        /// </summary>
        public int iRetCode { get; set; }

        public string sRetMsg { get; set; } = string.Empty;

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.iPageNo, 0);
            _os.Write(this.iPageSize, 1);
            _os.Write(this.iTotal, 2);
            _os.Write(this.iPageNum, 3);
            _os.Write(this.vMultiSecNewsItem, 4);
            _os.Write(this.iRetCode, 5);
            _os.Write(this.sRetMsg, 6);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.iPageNo = _is.Read(this.iPageNo, 0, false);
            this.iPageSize = _is.Read(this.iPageSize, 1, false);
            this.iTotal = _is.Read(this.iTotal, 2, false);
            this.iPageNum = _is.Read(this.iPageNum, 3, false);
            this.vMultiSecNewsItem = _is.Read(this.vMultiSecNewsItem, 4, false);
            this.iRetCode = _is.Read(this.iRetCode, 5, false);
            this.sRetMsg = _is.Read(this.sRetMsg, 6, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.iPageNo, "iPageNo");
            _ds.Display(this.iPageSize, "iPageSize");
            _ds.Display(this.iTotal, "iTotal");
            _ds.Display(this.iPageNum, "iPageNum");
            _ds.Display(this.vMultiSecNewsItem, "vMultiSecNewsItem");
            _ds.Display(this.iRetCode, "iRetCode");
            _ds.Display(this.sRetMsg, "sRetMsg");
        }
    }
}
