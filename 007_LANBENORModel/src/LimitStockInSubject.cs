/*
 * Groups a block's code and name with the list of StockSubjectInfo entries under it. WriteTo and
 * ReadFrom carry these at tags 0 to 2, and Display prints them. The stock count is derived from
 * the list rather than stored: iStockSubjectNum returns the list's Count, or 0 when the list is
 * null. The count is neither encoded nor displayed, so after ReadFrom it reflects whatever list
 * was decoded.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;
using System.Xml.Serialization;
using SqlSugar;

namespace LANBENOR.Model
{
    public sealed class LimitStockInSubject : ProtocolStruct
    {
        /// <summary>
        /// sBlockCode:板块编码
        /// </summary>
        private string _sBlockCode = string.Empty;
        /// <summary>
        /// sBlockName:板块名称
        /// </summary>
        private string _sBlockName = string.Empty;
        /// <summary>
        /// vStockSubjectInfo:当日该板块下所有的个股
        /// </summary>
        private List<StockSubjectInfo> _vStockSubjectInfo;
        public LimitStockInSubject()
        {
        }


        public string sBlockCode
        {
            get { return _sBlockCode; }
            set { _sBlockCode = value; }
        }
        public string sBlockName
        {
            get { return _sBlockName; }
            set { _sBlockName = value; }
        }
        /// <summary>
        /// The list starts null, so iStockSubjectNum reads 0 until a list is assigned or decoded.
        /// For example, a decoded list of three entries makes iStockSubjectNum return 3.
        /// </summary>
        public List<StockSubjectInfo> vStockSubjectInfo
        {
            get { return _vStockSubjectInfo; }
            set { _vStockSubjectInfo = value; }
        }


        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.sBlockCode, 0);
            _os.Write(this.sBlockName, 1);
            _os.Write(this.vStockSubjectInfo, 2);
        }
        /// <summary>
        /// Reads tags 0 to 2 in WriteTo's order. The decoded list replaces the previous reference,
        /// which also resets the derived count.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.sBlockCode = _is.Read(this.sBlockCode, 0, false);
            this.sBlockName = _is.Read(this.sBlockName, 1, false);
            this.vStockSubjectInfo = _is.Read(this.vStockSubjectInfo, 2, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.sBlockCode, "sBlockCode");
            _ds.Display(this.sBlockName, "sBlockName");
            _ds.Display(this.vStockSubjectInfo, "vStockSubjectInfo");
        }


        /// <summary>题材下的股票数</summary>
        public int iStockSubjectNum => vStockSubjectInfo?.Count ?? 0;
    }
}
