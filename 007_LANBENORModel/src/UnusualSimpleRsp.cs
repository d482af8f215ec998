/*
 * Replies to the summary request with a list of UnusualSimpleInfo entries and a flag for whether
 * it is trading time. The list goes under tag 0 and the flag under tag 1 in both WriteTo and
 * ReadFrom, and Display prints both by name.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    ///  异动简单信息回复
    /// </summary>
    public sealed class UnusualSimpleRsp : ProtocolStruct
    {
        /// <summary>
        ///  简单信息
        /// </summary>
        private List<UnusualSimpleInfo> _vUnusualSimpleInfo = null;
        /// <summary>
        ///  是否为交易时间
        /// </summary>
        private bool _bIsTradeTime = false;
        ///<summary>
        ///简单信息
        ///</summary>
        public List<UnusualSimpleInfo> vUnusualSimpleInfo
        {
            // Starts as null; nothing here creates the list, so readers get null until a setter or
            // ReadFrom assigns it.
            get
            {
                return _vUnusualSimpleInfo;
            }
            set
            {
                this._vUnusualSimpleInfo = value;
            }
        }
        ///<summary>
        ///是否为交易时间
        ///</summary>
        public bool bIsTradeTime
        {
            // Defaults to false, so a reply built without setting it reports non-trading time.
            get
            {
                return _bIsTradeTime;
            }
            set
            {
                this._bIsTradeTime = value;
            }
        }
        ///<summary>
        ///序列化输出
        ///</summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            var _os = new ProtocolEncodeStream(es);
            _os.Write(vUnusualSimpleInfo, 0);
            _os.Write(bIsTradeTime, 1);
        }
        ///<summary>
        ///序列化输入
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The list is read before the flag, using the same tags 0 and 1 that WriteTo used, and
            // each result replaces its property.
            vUnusualSimpleInfo = _is.Read(vUnusualSimpleInfo, 0, false);
            bIsTradeTime = _is.Read(bIsTradeTime, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            var _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(vUnusualSimpleInfo, "vUnusualSimpleInfo");
            _ds.Display(bIsTradeTime, "bIsTradeTime");
        }
    }
}
