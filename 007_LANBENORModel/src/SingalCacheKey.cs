/*
 * Declares two holders with one field each, a key string and a value string, both encoded under
 * tag 0. The two classes have the same layout and differ only by type and property name, and
 * neither refers to the other.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    /// 单一的缓存请求key
    /// </summary>
    public sealed class SingalCacheKey:ProtocolStruct
    {
        public SingalCacheKey()
        {
        }

        public string sKey
        {
            get { return m_sKey; }
            set { m_sKey = value; }
        }

        /// <summary>
        /// The key defaults to empty, so a new key encodes an empty string at tag 0 unless sKey is
        /// set.
        /// </summary>
        private string m_sKey = string.Empty;

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream encodes = new ProtocolEncodeStream(es);
            encodes.Write(sKey, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            sKey = _is.Read(sKey, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(sKey, "sKey");
        }
    }

    /// <summary>
    /// 单一的缓存结果value
    /// </summary>
    public sealed class SingalCacheValue:ProtocolStruct
    {
        public SingalCacheValue()
        {
        }

        public string sValue
        {
            get { return m_sValue; }
            set { m_sValue = value; }
        }

        /// <summary>
        /// Like the key, the value defaults to empty rather than null.
        /// </summary>
        private string m_sValue = string.Empty;

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream encodes = new ProtocolEncodeStream(es);
            encodes.Write(sValue, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Tag 0 here belongs to the value class alone and is not tied to the key's tag 0.
            sValue = _is.Read(sValue, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(sValue, "sValue");
        }
    }
}
