/*
 * Holds a list of security codes and carries it under tag 0 of the tagged protocol. ReadFrom reads
 * it back from the same tag, and Display logs it for diagnostics.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class StockPlateDetailReq : ProtocolStruct
    {
        /// <summary>
        ///  证券代码数组
        /// </summary>
        private List<string> _vDtSecCode;
        public StockPlateDetailReq()
        {

        }
        /// <summary>
        /// The list has no initializer, so it stays null until the caller assigns it or ReadFrom
        /// fills it.
        /// </summary>
        public List<string> vDtSecCode
        {
            get
            {
                return _vDtSecCode;
            }
            set
            {
                _vDtSecCode = value;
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
            // The list is the only field, and tag 0 is shared with ReadFrom, so both sides must
            // keep using that tag.
            _os.Write(vDtSecCode, 0);
        }
        /// <summary>
        /// 反序列化
        /// </summary>
        /// <param name="_is"></param>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            vDtSecCode = _is.Read(vDtSecCode, 0, false);
        }
        /// <summary>
        /// 显示序列化的结果，主要用在打印日志上面
        /// </summary>
        /// <param name="_os"></param>
        /// <param name="_level"></param>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(vDtSecCode, "vDtSecCode");
        }

        #endregion
    }
}
