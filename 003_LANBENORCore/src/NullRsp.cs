/*
 * Protocol struct with no fields: writing emits nothing, reading consumes nothing and Display
 * prints nothing, so it fits wherever a ProtocolStruct is required but no data is carried.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Core 
{
    public sealed class NullRsp : Protocol.ProtocolStruct
    {
        /// <summary>
        /// 写入流
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            
        }
        /// <summary>
        /// 从流中读取
        /// </summary>
        public override void ReadFrom( ProtocolDecodeStream _is)
        {
            
        }
        /// <summary>
        /// 打印
        /// </summary>
        public override void Display( StringBuilder _os , int _level)
        {
            
        }
    }
}
