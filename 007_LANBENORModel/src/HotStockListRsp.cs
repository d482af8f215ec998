/*
 * Returns the hot-stock list as HotStockDesc entries at tag 0 and a description string at tag 1,
 * and Display dumps both by name.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class HotStockListRsp : ProtocolStruct
    {
        /// <summary>
        /// 热门选股列表
        /// </summary>
        private List<HotStockDesc> _vtHotStock;
        /// <summary>
        /// The list starts null while sHotDesc starts as string.Empty, so after construction only
        /// the list needs a null check.
        /// </summary>
        public List<HotStockDesc> vtHotStock
        {
            get { return _vtHotStock; }
            set { _vtHotStock = value; }
        }
        /// <summary>
        /// 描述，每日更新
        /// </summary>
        private string _sHotDesc = string.Empty;
        public string sHotDesc
        {
            get { return _sHotDesc; }
            set { _sHotDesc = value; }
        }
        #region 序列化方法
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(_vtHotStock, 0);
            _os.Write(_sHotDesc, 1);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The list is read first and the description second, mirroring WriteTo.
            vtHotStock = _is.Read(_vtHotStock, 0, false);
            sHotDesc = _is.Read(_sHotDesc, 1, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(_vtHotStock, "vtHotStock");
            _ds.Display(_sHotDesc, "sHotDesc");
        }
        #endregion
    }
}
