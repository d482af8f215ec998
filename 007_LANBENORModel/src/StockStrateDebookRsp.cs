/*
 * Carries a return code and a message under tags 0 and 1 of the tagged protocol. WriteTo and
 * ReadFrom keep those tags, and Display logs both by name.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class StockStrateDebookRsp : ProtocolStruct
    {
        /// <summary>
        ///  返回码
        /// </summary>
        private int _iRetCode;
        /// <summary>
        ///  返回信息
        /// </summary>
        private string _sRetMsg = string.Empty;
        public StockStrateDebookRsp()
        {

        }
        /// <summary>
        /// Defaults to 0 on a new instance, because the field has no initializer.
        /// </summary>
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
            // The code is tag 0 and the message is tag 1. Swapping these tags on one side only
            // would make the two sides disagree about which value is which.
            _os.Write(iRetCode, 0);
            _os.Write(sRetMsg, 1);
        }
        /// <summary>
        /// 反序列化
        /// </summary>
        /// <param name="_is"></param>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            iRetCode = _is.Read(iRetCode, 0, false);
            // The message is read from tag 1, and the current value is passed in as the starting
            // value.
            sRetMsg = _is.Read(sRetMsg, 1, false);
        }
        /// <summary>
        /// 显示序列化的结果，主要用在打印日志上面
        /// </summary>
        /// <param name="_os"></param>
        /// <param name="_level"></param>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(iRetCode, "iRetCode");
            _ds.Display(sRetMsg, "sRetMsg");
        }

        #endregion
    }
}
