/*
 * Describes one stock picked by a hot-selection strategy: its code, name and strategy name,
 * serialized under tags 0 to 2. HotStockListRsp carries a list of these under its own tag 0, so
 * this class is encoded nested inside that response. Each method handles the three fields in the
 * same order, and Display labels them by property name.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
    /// <summary>
    /// 热门选股个股描述
    /// </summary>
    public sealed class HotStockDesc : ProtocolStruct
    {
        /// <summary>
        /// 股票代码
        /// </summary>
        private string _sDtSecCode = string.Empty;
        public string sDtSecCode
        {
            get { return _sDtSecCode; }
            set { _sDtSecCode = value; }
        }
        /// <summary>
        /// 股票名称
        /// </summary>
        private string _sSecName = string.Empty;
        public string sSecName
        {
            get { return _sSecName; }
            set { _sSecName = value; }
        }
        /// <summary>
        /// 策略名称
        /// </summary>
        private string _sStrategyName = string.Empty;
        public string sStrategyName
        {
            get { return _sStrategyName; }
            set { _sStrategyName = value; }
        }
        #region 序列化方法
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            // The strategy name sits at tag 2, after the code and name. A new field would take tag
            // 3, in WriteTo and ReadFrom alike.
            _os.Write(_sDtSecCode, 0);
            _os.Write(_sSecName, 1);
            _os.Write(_sStrategyName, 2);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            sDtSecCode = _is.Read(_sDtSecCode, 0, false);
            sSecName = _is.Read(_sSecName, 1, false);
            sStrategyName = _is.Read(_sStrategyName, 2, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(_sDtSecCode, "sDtSecCode");
            _ds.Display(_sSecName, "sSecName");
            _ds.Display(_sStrategyName, "sStrategyName");
        }
        #endregion
    }
}
