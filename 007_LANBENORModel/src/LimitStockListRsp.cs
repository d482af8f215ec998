/*
 * Wraps one list of LimitStockInfo records. WriteTo and ReadFrom carry the list as a whole at tag
 * 0, and Display prints it under vLimitStockInfo.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;
using System.Xml.Serialization;

namespace LANBENOR.Model
{
    public sealed class LimitStockListRsp : ProtocolStruct
    {
        /// <summary>
        /// vLimitStockInfo:包含报涨停的个股、连板的个股
        /// </summary>
        private List<LimitStockInfo> _vLimitStockInfo;
        /// <summary>
        /// The list starts null, so a response that has not been filled has no list. Callers must
        /// assign one before adding records.
        /// </summary>
        public LimitStockListRsp()
        {
        }


        public List<LimitStockInfo> vLimitStockInfo
        {
            get { return _vLimitStockInfo; }
            set { _vLimitStockInfo = value; }
        }


        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.vLimitStockInfo, 0);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The decoded list replaces the current reference outright rather than being appended
            // to.
            this.vLimitStockInfo = _is.Read(this.vLimitStockInfo, 0, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.vLimitStockInfo, "vLimitStockInfo");
        }

    }
}
