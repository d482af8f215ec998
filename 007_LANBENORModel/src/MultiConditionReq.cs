/*
 * Wraps a list of selection conditions in a protocol structure, writing the whole list under tag 0
 * and reading it back from the same tag.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
    public sealed class MultiConditionReq : ProtocolStruct
    {
        //构造函数
        public MultiConditionReq()
        {
        }
        /// <summary>
        /// This property has no initializer, so the list is null until it is assigned or read.
        /// </summary>
        public List<MultiConditionSelector> vMultiConditionSelector { get; set; }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.vMultiConditionSelector, 0);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.vMultiConditionSelector = _is.Read(this.vMultiConditionSelector, 0, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.vMultiConditionSelector, "vMultiConditionSelector");
        }
    }
}
