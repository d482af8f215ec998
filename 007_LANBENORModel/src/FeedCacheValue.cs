/*
 * Wraps a single string value, written and read under tag 0 and displayed as sValue; its layout
 * mirrors FeedCacheKey with a different field.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    /// 评论提交用的value对象
    /// </summary>
    public sealed class FeedCacheValue : ProtocolStruct
    {
        /// <summary>
        /// Starts as string.Empty, which is what an unset value writes and what ReadFrom passes to
        /// Read.
        /// </summary>
        private string _sValue = string.Empty;

        public FeedCacheValue()
        {
        }

        public string sValue
        {
            get { return _sValue; }
            set { _sValue = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream jceos = new ProtocolEncodeStream(es);
            jceos.Write(_sValue, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            _sValue = _is.Read(_sValue, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer wos = new ProtocolDisplayer(_os, _level);
            wos.Display(_sValue, "sValue");
        }
    }
}
