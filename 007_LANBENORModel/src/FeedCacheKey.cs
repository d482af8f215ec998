/*
 * Wraps a single string key, written and read under tag 0 and displayed as sKey.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    /// 评论提交用的key对象
    /// </summary>
    public sealed class FeedCacheKey : ProtocolStruct
    {
        /// <summary>
        /// Starts as string.Empty, which is the value an unset key writes and the value handed to
        /// Read in ReadFrom.
        /// </summary>
        private string _sKey = string.Empty;

        public FeedCacheKey()
        {
        }

        public string sKey
        {
            get { return _sKey; }
            set { _sKey = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream jceos = new ProtocolEncodeStream(es);
            // Only tag 0 is used, and it matches ReadFrom.
            jceos.Write(_sKey, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            _sKey = _is.Read(_sKey, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer wos = new ProtocolDisplayer(_os, _level);
            wos.Display(_sKey, "sKey");
        }
    }
}
