/*
 * Carries the response to the request above: the market type echoed back, a match flag, and a list
 * of entries. WriteTo and ReadFrom map these to tags 0, 1 and 2, and Display logs them by name.
 * The list is written and read as a whole through the stream's list overloads, with each element
 * being a tagged struct of its own.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class StockMarketAchieveRsp : ProtocolStruct
    {
        /// <summary>
        ///  类型
        /// </summary>
        private int _iStockMarketType;
        /// <summary>
        ///  条件搜索
        /// </summary>
        private bool _bMatchCntCondition = true;
        /// <summary>
        ///  结果
        /// </summary>
        private List<StockMarketAchieveBase> _vStockMarketAchieve;
        public StockMarketAchieveRsp()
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
        /// <summary>
        /// The backing field starts as true, not false. A response whose flag is never set or read
        /// therefore reports true.
        /// </summary>
        public bool bMatchCntCondition
        {
            get
            {
                return _bMatchCntCondition;
            }
            set
            {
                _bMatchCntCondition = value;
            }
        }
        /// <summary>
        /// The list field has no initializer, so it is null until it is assigned or read from the
        /// stream.
        /// </summary>
        public List<StockMarketAchieveBase> vStockMarketAchieve
        {
            get
            {
                return _vStockMarketAchieve;
            }
            set
            {
                _vStockMarketAchieve = value;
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
            _os.Write(iStockMarketType, 0);
            _os.Write(bMatchCntCondition, 1);
            // The whole list goes out under tag 2. Each element serializes itself through its own
            // WriteTo.
            _os.Write(vStockMarketAchieve, 2);
        }
        /// <summary>
        /// 反序列化
        /// </summary>
        /// <param name="_is"></param>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            iStockMarketType = _is.Read(iStockMarketType, 0, false);
            // Unlike the other fields, the flag goes through the object overload of Read. The
            // current value is boxed going in, and the result is cast back to bool.
            bMatchCntCondition = (bool)_is.Read((object)bMatchCntCondition, 1, false);
            // The current list, which may be null, is passed in, and the list Read returns
            // replaces it.
            vStockMarketAchieve = _is.Read(vStockMarketAchieve, 2, false);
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
            _ds.Display(bMatchCntCondition, "bMatchCntCondition");
            _ds.Display(vStockMarketAchieve, "vStockMarketAchieve");
        }

        #endregion
    }
}
