/*
 * Expresses one query condition as a protocol structure: a field key, an integer operation code, a
 * value whose meaning depends on that operation, and a market segment type. WriteTo and ReadFrom
 * use tags 0 to 3 in declaration order, and MultiConditionReq carries instances in a list.
 */
using System.Text;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
    public sealed class MultiConditionSelector : ProtocolStruct
    {
        //构造函数
        public MultiConditionSelector()
        {
        }
        /// <summary>
        /// 
        ///查询字段 名-vol等同行情查询字段
        /// </summary>
        public string sKey { get; set; } = string.Empty;
        /// <summary>
        /// The operation code is a plain int with no validation, and it is zero until set or
        /// decoded.
        /// </summary>
        public int eOperation { get; set; }
        /// <summary>
        /// 查询值 注意不同的operation枚举类下面会约定这个字符串的含义
        /// </summary>
        public string sVal { get; set; } = string.Empty;
        /// <summary>
        /// 细分市场类型ID 参加AdminCode
        /// </summary>
        public string sNeType { get; set; } = string.Empty;
        /// <summary>
        /// The string fields start as empty strings, so an unset key, value or market type reaches
        /// the encoder as empty text rather than null.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.sKey, 0);
            _os.Write(this.eOperation, 1);
            _os.Write(this.sVal, 2);
            _os.Write(this.sNeType, 3);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.sKey = _is.Read(this.sKey, 0, false);
            this.eOperation = _is.Read(this.eOperation, 1, false);
            this.sVal = _is.Read(this.sVal, 2, false);
            this.sNeType = _is.Read(this.sNeType, 3, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.sKey, "sKey");
            _ds.Display(this.eOperation, "eOperation");
            _ds.Display(this.sVal, "sVal");
            _ds.Display(this.sNeType, "sNeType");
        }
    }
}
