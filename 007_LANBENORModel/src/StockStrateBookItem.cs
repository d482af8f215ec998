/*
 * Pairs a security code with a strategy id and carries both over the tagged protocol under tags 0
 * and 1. WriteTo and ReadFrom use matching tags, and Display logs the two strings.
 * StockStrateDebookReq uses this type as the element of its list.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class StockStrateBookItem : ProtocolStruct
    {
        /// <summary>
        ///  股票代码(证券标识)
        /// </summary>
        private string _sDtSecCode = string.Empty;
        /// <summary>
        ///  关联的预警信号ID
        /// </summary>
        private string _sStrategyId = string.Empty;
        /// <summary>
        /// Both strings start empty rather than null, so a new instance writes two empty strings.
        /// </summary>
        public StockStrateBookItem()
        {

        }
        /// <summary>
        ///  股票代码(证券标识)
        /// </summary>
        public string sDtSecCode
        {
            get
            {
                return _sDtSecCode;
            }
            set
            {
                _sDtSecCode = value;
            }
        }
        /// <summary>
        ///  关联的预警信号ID
        /// </summary>
        public string sStrategyId
        {
            get
            {
                return _sStrategyId;
            }
            set
            {
                _sStrategyId = value;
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
            // The code is tag 0 and the id is tag 1. ReadFrom must keep the same pairing.
            _os.Write(sDtSecCode, 0);
            _os.Write(sStrategyId, 1);
        }
        /// <summary>
        /// 反序列化
        /// </summary>
        /// <param name="_is"></param>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Each read is given the current string and replaces the property with the value
            // returned.
            sDtSecCode = _is.Read(sDtSecCode, 0, false);
            sStrategyId = _is.Read(sStrategyId, 1, false);
        }
        /// <summary>
        /// 显示序列化的结果，主要用在打印日志上面
        /// </summary>
        /// <param name="_os"></param>
        /// <param name="_level"></param>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(sDtSecCode, "sDtSecCode");
            _ds.Display(sStrategyId, "sStrategyId");
        }

        #endregion
    }
}
