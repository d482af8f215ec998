/*
 * Groups one pushed record: a push time, the code, name and rise of a limit stock, and two nested
 * lists, vRelate of RelateHisRecord and vRelateInfos of RelatePushInfo. WriteTo and ReadFrom carry
 * the six members under tags 0 to 5 in declaration order, passing each list to the stream as one
 * value. Display dumps the same members in the same order.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class LimitRelatePushRecord : ProtocolStruct
    {
        /// <summary>
        /// iPushTime:推送时间
        /// </summary>
        private int _iPushTime = 0;
        /// <summary>
        /// sLimitSecCode:涨停股票代码
        /// </summary>
        private string _sLimitSecCode = string.Empty;
        /// <summary>
        /// sLimitSecName:涨停股票名称
        /// </summary>
        private string _sLimitSecName = string.Empty;
        /// <summary>
        /// fLimitRise:涨停股票收盘时涨幅
        /// </summary>
        private float _fLimitRise = 0;
        /// <summary>
        /// vRelate:
        /// </summary>
        private List<RelateHisRecord> _vRelate;
        /// <summary>
        /// vRelateInfos: the pushed stock first, then the stock it follows
        /// </summary>
        private List<RelatePushInfo> _vRelateInfos;
        /// <summary>
        /// Both lists stay null until they are assigned or decoded. The scalar members start at
        /// zero or an empty string.
        /// </summary>
        public LimitRelatePushRecord()
        {
        }


        public int iPushTime
        {
            get { return _iPushTime; }
            set { _iPushTime = value; }
        }
        public string sLimitSecCode
        {
            get { return _sLimitSecCode; }
            set { _sLimitSecCode = value; }
        }
        public string sLimitSecName
        {
            get { return _sLimitSecName; }
            set { _sLimitSecName = value; }
        }
        public float fLimitRise
        {
            get { return _fLimitRise; }
            set { _fLimitRise = value; }
        }
        /// <summary>
        /// vRelate has no initializer, so code that adds history entries must create the list
        /// first.
        /// </summary>
        public List<RelateHisRecord> vRelate
        {
            get { return _vRelate; }
            set { _vRelate = value; }
        }
        public List<RelatePushInfo> vRelateInfos
        {
            get { return _vRelateInfos; }
            set { _vRelateInfos = value; }
        }


        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.iPushTime, 0);
            _os.Write(this.sLimitSecCode, 1);
            _os.Write(this.sLimitSecName, 2);
            _os.Write(this.fLimitRise, 3);
            // The two lists are passed as they stand at tags 4 and 5, null included when never
            // assigned.
            _os.Write(this.vRelate, 4);
            _os.Write(this.vRelateInfos, 5);
        }
        /// <summary>
        /// Reads tags 0 to 5 back in WriteTo's order, assigning each result through its property.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.iPushTime = _is.Read(this.iPushTime, 0, false);
            this.sLimitSecCode = _is.Read(this.sLimitSecCode, 1, false);
            this.sLimitSecName = _is.Read(this.sLimitSecName, 2, false);
            this.fLimitRise = _is.Read(this.fLimitRise, 3, false);
            this.vRelate = _is.Read(this.vRelate, 4, false);
            // Decoded lists replace the existing references rather than being merged into them.
            // Any list held from before ReadFrom is no longer the record's list after this call.
            this.vRelateInfos = _is.Read(this.vRelateInfos, 5, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.iPushTime, "iPushTime");
            _ds.Display(this.sLimitSecCode, "sLimitSecCode");
            _ds.Display(this.sLimitSecName, "sLimitSecName");
            _ds.Display(this.fLimitRise, "fLimitRise");
            _ds.Display(this.vRelate, "vRelate");
            _ds.Display(this.vRelateInfos, "vRelateInfos");
        }

    }
}
