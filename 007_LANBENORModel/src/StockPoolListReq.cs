/*
 * Holds a single int that selects a pool type and carries it under tag 0 of the tagged protocol.
 * WriteTo and ReadFrom use that same tag, and Display logs the value for diagnostics.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class StockPoolListReq : ProtocolStruct
    {
        /// <summary>
        ///  请求涨停类型
        /// </summary>
        private int _eStockPoolType;
        public StockPoolListReq()
        {

        }
        /// <summary>
        /// A plain int with no initializer, so an unset request sends 0. This file gives no meaning
        /// to any particular value.
        /// </summary>
        public int eStockPoolType
        {
            get
            {
                return _eStockPoolType;
            }
            set
            {
                _eStockPoolType = value;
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
            // Tag 0 must stay in step with ReadFrom, because it is the only field in this type.
            _os.Write(eStockPoolType, 0);
        }
        /// <summary>
        /// 反序列化
        /// </summary>
        /// <param name="_is"></param>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            eStockPoolType = _is.Read(eStockPoolType, 0, false);
        }
        /// <summary>
        /// 显示序列化的结果，主要用在打印日志上面
        /// </summary>
        /// <param name="_os"></param>
        /// <param name="_level"></param>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(eStockPoolType, "eStockPoolType");
        }

        #endregion
    }
}
