/*
 * A struct with no body: writing adds no bytes, reading consumes none and display adds no lines.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Core.ProtocolStruct
{
    /// <summary>
    /// 无包体的应答：结果只看应答码
    /// </summary>
    public sealed class PKBaseOutPut : Protocol.ProtocolStruct
    {
        /// <summary>
        /// Nested in a stream, it encodes as just STRUCT_BEGIN followed by STRUCT_END.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
        }

        public override void Display(StringBuilder _os, int _level)
        {
        }
    }
}
