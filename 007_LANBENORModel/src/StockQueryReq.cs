/*
 * Holds a list of stock codes and carries it under tag 0 of the tagged protocol. ReadFrom reads
 * that tag back, and Display logs the list.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class StockQueryReq : ProtocolStruct
    {
        /// <summary>
        ///  证券代码数组(必填，最多30只)
        /// </summary>
        private List<string> _vStockCode;
        public StockQueryReq()
        {

        }
        /// <summary>
        /// The list starts null. This property does no count check, so nothing here enforces the
        /// limit stated in the field's note.
        /// </summary>
        public List<string> vStockCode
        {
            get
            {
                return _vStockCode;
            }
            set
            {
                _vStockCode = value;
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
            _os.Write(vStockCode, 0);
        }
        /// <summary>
        /// 反序列化
        /// </summary>
        /// <param name="_is"></param>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // This is the one read in these files that passes true as the third argument, which
            // matches the field's note that it must be filled.
            vStockCode = _is.Read(vStockCode, 0, true);
        }
        /// <summary>
        /// 显示序列化的结果，主要用在打印日志上面
        /// </summary>
        /// <param name="_os"></param>
        /// <param name="_level"></param>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(vStockCode, "vStockCode");
        }

        #endregion
    }
}
