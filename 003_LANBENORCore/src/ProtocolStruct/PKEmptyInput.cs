/*
 * An empty request body whose encode, decode and display steps all do nothing.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Core.ProtocolStruct
{
    /// <summary>
    /// 空请求包体：请求所需数据都在包的上下文里
    /// </summary>
    public sealed class PKEmptyInput : Protocol.ProtocolStruct
    {
        public override void WriteTo(ProtocolEncodeStream es)
        {
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
        }

        /// <summary>
        /// ProtocolDisplayer therefore shows it as an empty pair of braces.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
        }
    }
}
