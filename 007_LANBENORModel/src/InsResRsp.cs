/*
 * Declares InsResRsp, a protocol struct whose only value is a list of STInsRes. The list is
 * written and read under tag 0 and printed by Display.
 */
using System.Collections.Generic;
using System.Text;
using ProtoBuf;
using LANBENOR.Core.Protocol; 


namespace LANBENOR.Model
{
    /// <summary>
    /// 获取推荐数据源
    /// </summary>
    [ProtoContract]
    public sealed class InsResRsp : Core.Protocol.ProtocolStruct
    {
        /// <summary>
        /// 数据返回结果集
        /// </summary>
        public List<STInsRes> vtInsRes
        {
            get { return _vtInsRes; }
            set { _vtInsRes = value; }
        }

        public InsResRsp()
        {
        }

        public override void WriteTo(Core.Protocol.ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            // The whole list is one value under tag 0, and ReadFrom reads the same tag.
            _os.Write(vtInsRes, 0);
        }

        public override void ReadFrom(Core.Protocol.ProtocolDecodeStream _is)
        {
             vtInsRes = _is.Read(vtInsRes, 0, false); 
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(vtInsRes, "vtInsRes"); 
        }
        /// <summary>
        /// The list is null until set or decoded, and WriteTo passes it to the stream as held.
        /// </summary>
        private List<STInsRes> _vtInsRes;
    }
}
