/*
 * Pairs one security code with a list of plate entries and carries them over the tagged protocol
 * under tags 0 and 1. WriteTo and ReadFrom keep the same tag for each field, and Display logs both
 * by name. This type is the element type of the list in StockPlateDetailRsp.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class StockPlateDetail : ProtocolStruct
    {
        /// <summary>
        ///  证券代码
        /// </summary>
        private string _sDtSecCode = string.Empty;
        /// <summary>
        ///  概念数组
        /// </summary>
        private List<PlateData> _vPlateData;
        public StockPlateDetail()
        {

        }
        /// <summary>
        /// The code starts as an empty string. The list below has no initializer and starts null.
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
        public List<PlateData> vPlateData
        {
            get
            {
                return _vPlateData;
            }
            set
            {
                _vPlateData = value;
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
            _os.Write(sDtSecCode, 0);
            // The list is written as one value under tag 1, and each PlateData serializes itself.
            _os.Write(vPlateData, 1);
        }
        /// <summary>
        /// 反序列化
        /// </summary>
        /// <param name="_is"></param>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            sDtSecCode = _is.Read(sDtSecCode, 0, false);
            // The list passed in is the current one, possibly null, and the list Read returns
            // replaces it outright.
            vPlateData = _is.Read(vPlateData, 1, false);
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
            _ds.Display(vPlateData, "vPlateData");
        }

        #endregion
    }
}
