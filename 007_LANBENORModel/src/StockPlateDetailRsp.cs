/*
 * Carries a return code, a message and a list of StockPlateDetail entries under tags 0, 1 and 2.
 * WriteTo and ReadFrom use matching tags in the same order, and Display logs all three by name.
 * The nested list delegates each element's encoding to StockPlateDetail.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class StockPlateDetailRsp : ProtocolStruct
    {
        /// <summary>
        ///  返回码
        /// </summary>
        private int _iRetCode;
        /// <summary>
        ///  返回信息
        /// </summary>
        private string _sRetMsg = string.Empty;
        /// <summary>
        ///  状态详情
        /// </summary>
        private List<StockPlateDetail> _vPlateDetail;
        public StockPlateDetailRsp()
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
        /// <summary>
        /// The backing list has no initializer and is null until it is assigned or read.
        /// </summary>
        public List<StockPlateDetail> vPlateDetail
        {
            get
            {
                return _vPlateDetail;
            }
            set
            {
                _vPlateDetail = value;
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
            // The tag order of code, message, then list must match ReadFrom below.
            _os.Write(iRetCode, 0);
            _os.Write(sRetMsg, 1);
            _os.Write(vPlateDetail, 2);
        }
        /// <summary>
        /// 反序列化
        /// </summary>
        /// <param name="_is"></param>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            iRetCode = _is.Read(iRetCode, 0, false);
            sRetMsg = _is.Read(sRetMsg, 1, false);
            // Read is given the current list and returns the decoded one, which then becomes the
            // property value.
            vPlateDetail = _is.Read(vPlateDetail, 2, false);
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
            _ds.Display(vPlateDetail, "vPlateDetail");
        }

        #endregion
    }
}
