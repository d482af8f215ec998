/*
 * Holds a paged request (a market type, a starting offset and a wanted count) and carries it over
 * the tagged protocol under tags 0, 1 and 2. WriteTo and ReadFrom use the same tag for each field,
 * and Display prints the three values by name for logs.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class StockMarketAchieveReq : ProtocolStruct
    {
        /// <summary>
        ///  类型
        /// </summary>
        private int _iStockMarketType;
        /// <summary>
        ///  偏移量
        /// </summary>
        private int _iOffset;
        /// <summary>
        ///  请求数量
        /// </summary>
        private int _iWant;
        public StockMarketAchieveReq()
        {

        }
        public int iStockMarketType
        {
            get
            {
                return _iStockMarketType;
            }
            set
            {
                _iStockMarketType = value;
            }
        }
        public int iOffset
        {
            get
            {
                return _iOffset;
            }
            set
            {
                _iOffset = value;
            }
        }
        public int iWant
        {
            get
            {
                return _iWant;
            }
            set
            {
                _iWant = value;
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
            // The tag order 0 type, 1 offset, 2 count must match ReadFrom below. For example, a
            // request with offset 20 and want 10 writes 20 under tag 1 and 10 under tag 2.
            _os.Write(iStockMarketType, 0);
            _os.Write(iOffset, 1);
            _os.Write(iWant, 2);
        }
        /// <summary>
        /// 反序列化
        /// </summary>
        /// <param name="_is"></param>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The current property value is handed to Read with each tag, and the value returned
            // overwrites the property.
            iStockMarketType = _is.Read(iStockMarketType, 0, false);
            iOffset = _is.Read(iOffset, 1, false);
            iWant = _is.Read(iWant, 2, false);
        }
        /// <summary>
        /// 显示序列化的结果，主要用在打印日志上面
        /// </summary>
        /// <param name="_os"></param>
        /// <param name="_level"></param>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(iStockMarketType, "iStockMarketType");
            _ds.Display(iOffset, "iOffset");
            _ds.Display(iWant, "iWant");
        }

        #endregion
    }
}
