/*
 * Carries a list of LimitStockInfo entries under tag 0 of the tagged protocol. WriteTo and
 * ReadFrom use that tag, and Display logs the list for diagnostics.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class StockPoolListRsp : ProtocolStruct
    {
        /// <summary>
        ///  泡泡实体类数组
        /// </summary>
        private List<LimitStockInfo> _vLimitStockInfo;
        public StockPoolListRsp()
        {

        }
        /// <summary>
        /// The list starts null, because its field has no initializer.
        /// </summary>
        public List<LimitStockInfo> vLimitStockInfo
        {
            get
            {
                return _vLimitStockInfo;
            }
            set
            {
                _vLimitStockInfo = value;
            }
        }
        #region 序列化辅助函数

        /// <summary>
        /// 序列化
        /// </summary>
        /// <param name="es"></param>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            // The whole list is written under tag 0, and each LimitStockInfo encodes itself.
            _os.Write(vLimitStockInfo, 0);
        }
        /// <summary>
        /// 反序列化
        /// </summary>
        /// <param name="_is"></param>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The current list, which may be null, goes into Read, and the list returned replaces
            // it.
            vLimitStockInfo = _is.Read(vLimitStockInfo, 0, false);
        }
        /// <summary>
        /// 显示序列化的结果，主要用在打印日志上面
        /// </summary>
        /// <param name="_os"></param>
        /// <param name="_level"></param>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(vLimitStockInfo, "vLimitStockInfo");
        }

        #endregion
    }
}
