/*
 * Pairs a security code with its Chinese name and moves both through the protocol streams under
 * tags 0 and 1. ReadFrom stores the values through the properties, and Display dumps them in the
 * same order. Both strings start as string.Empty, so a fresh item holds no null.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
    /// <summary>
    /// 热门个股股票代码
    /// </summary>
    public sealed class HotSecItem : ProtocolStruct
    {
        /// <summary>
        /// 证券流水码
        /// </summary>
        private string _sDtSecCode = string.Empty;
        public string sDtSecCode
        {
            get { return _sDtSecCode; }
            set { _sDtSecCode = value; }
        }
        /// <summary>
        /// 证券中文名字
        /// </summary>
        private string _sSecName = string.Empty;
        public string sSecName
        {
            get { return _sSecName; }
            set { _sSecName = value; }
        }

        #region 序列化方法
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            // The code goes first and the name second. The tag numbers, not just the call order,
            // must match ReadFrom.
            _os.Write(_sDtSecCode, 0);
            _os.Write(_sSecName, 1);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            sDtSecCode = _is.Read(_sDtSecCode, 0, false);
            sSecName = _is.Read(_sSecName, 1, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(_sDtSecCode, "sDtSecCode");
            _ds.Display(_sSecName, "sSecName");
        }
        #endregion
    }
}
