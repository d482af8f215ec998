/*
 * Holds one quote response that carries a sub-command id, a stock quote struct, a fund quote
 * struct and a URL string, under tags 0 to 3. WriteTo emits all four in tag order, ReadFrom reads
 * the same tags back, and Display logs them by name. Both quote structs are written and read every
 * time, so this type does not decide which of the two is filled.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
    /// <summary>
    /// 返回证券行情
    /// </summary>
    public sealed class StockRsp : ProtocolStruct
    {
        /// <summary>
        ///  子命令ID,用于标识客户端如何解析响应数据
        /// </summary>
        private int _iSubCmd;
        /// <summary>
        ///  股票行情信息
        /// </summary>
        private RtStockInfo _stStockInfo;
        /// <summary>
        ///  基金行情信息
        /// </summary>
        private RtFundInfo _stFundInfo;
        /// <summary>
        ///  更多页面URL(根据传入的secCode计算得出)
        /// </summary>
        private string _sMoreUrl = string.Empty;
        /// <summary>
        /// The constructor does nothing. The two quote structs start null, and the URL starts as an
        /// empty string.
        /// </summary>
        public StockRsp()
        {

        }
        /// <summary>
        ///  子命令ID,用于标识客户端如何解析响应数据
        /// </summary>
        public int iSubCmd
        {
            get
            {
                return _iSubCmd;
            }
            set
            {
                _iSubCmd = value;
            }
        }
        /// <summary>
        ///  股票行情信息
        /// </summary>
        public RtStockInfo stStockInfo
        {
            get
            {
                return _stStockInfo;
            }
            set
            {
                _stStockInfo = value;
            }
        }
        /// <summary>
        ///  基金行情信息
        /// </summary>
        public RtFundInfo stFundInfo
        {
            get
            {
                return _stFundInfo;
            }
            set
            {
                _stFundInfo = value;
            }
        }
        /// <summary>
        ///  更多页面URL(根据传入的secCode计算得出)
        /// </summary>
        public string sMoreUrl
        {
            get
            {
                return _sMoreUrl;
            }
            set
            {
                _sMoreUrl = value;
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
            _os.Write(iSubCmd, 0);
            // Both structs are written under their own tags, 1 and 2, whichever of them a caller
            // has filled.
            _os.Write(stStockInfo, 1);
            _os.Write(stFundInfo, 2);
            _os.Write(sMoreUrl, 3);
        }
        /// <summary>
        /// 反序列化
        /// </summary>
        /// <param name="_is"></param>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            iSubCmd = _is.Read(iSubCmd, 0, false);
            // The structs are read with the generic Read, which takes a type rather than the
            // current value. The values returned replace the fields.
            stStockInfo = _is.Read<RtStockInfo>(1, false);
            stFundInfo = _is.Read<RtFundInfo>(2, false);
            // The URL is read under tag 3, after the two structs, which is the same order WriteTo
            // uses.
            sMoreUrl = _is.Read(sMoreUrl, 3, false);
        }
        /// <summary>
        /// 显示序列化的结果，主要用在打印日志上面
        /// </summary>
        /// <param name="_os"></param>
        /// <param name="_level"></param>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(iSubCmd, "iSubCmd");
            _ds.Display(stStockInfo, "stStockInfo");
            _ds.Display(stFundInfo, "stFundInfo");
            _ds.Display(sMoreUrl, "sMoreUrl");
        }

        #endregion
    }
}
