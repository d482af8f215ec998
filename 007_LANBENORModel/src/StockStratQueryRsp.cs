/*
 * Carries a query result item, a return code and a message under tags 0, 1 and 2. WriteTo emits
 * them in tag order, ReadFrom reads them back from the same tags, and Display logs all three by
 * name.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class StockStratQueryRsp : ProtocolStruct
    {
        /// <summary>
        ///  查询条目
        /// </summary>
        private StockStrategyQueryItem _stQueryItem;
        /// <summary>
        ///  返回码
        /// </summary>
        private int _iRetCode;
        /// <summary>
        ///  返回信息
        /// </summary>
        private string _sRetMsg = string.Empty;
        public StockStratQueryRsp()
        {

        }
        /// <summary>
        /// The item field has no initializer, so it is null until it is set or read.
        /// </summary>
        public StockStrategyQueryItem stQueryItem
        {
            get
            {
                return _stQueryItem;
            }
            set
            {
                _stQueryItem = value;
            }
        }
        public int iRetCode
        {
            get
            {
                return _iRetCode;
            }
            set
            {
                _iRetCode = value;
            }
        }
        public string sRetMsg
        {
            get
            {
                return _sRetMsg;
            }
            set
            {
                _sRetMsg = value;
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
            // The nested item comes first at tag 0, before the code and message, and ReadFrom
            // follows the same order.
            _os.Write(stQueryItem, 0);
            _os.Write(iRetCode, 1);
            _os.Write(sRetMsg, 2);
        }
        /// <summary>
        /// 反序列化
        /// </summary>
        /// <param name="_is"></param>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The generic Read returns a new item for tag 0, and that item replaces any existing
            // one.
            stQueryItem = _is.Read<StockStrategyQueryItem>(0, false);
            iRetCode = _is.Read(iRetCode, 1, false);
            sRetMsg = _is.Read(sRetMsg, 2, false);
        }
        /// <summary>
        /// 显示序列化的结果，主要用在打印日志上面
        /// </summary>
        /// <param name="_os"></param>
        /// <param name="_level"></param>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(stQueryItem, "stQueryItem");
            _ds.Display(iRetCode, "iRetCode");
            _ds.Display(sRetMsg, "sRetMsg");
        }

        #endregion
    }
}
