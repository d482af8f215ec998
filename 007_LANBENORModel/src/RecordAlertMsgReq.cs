/*
 * Request message carrying a list of PushData entries. Its only field uses tag 2 in both WriteTo
 * and ReadFrom, and this class uses neither tag 0 nor tag 1.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;
namespace LANBENOR.Model
{
    /// <summary>
    /// 批量存储消息接入
    /// </summary>
    public sealed class RecordAlertMsgReq : ProtocolStruct
    {
        public RecordAlertMsgReq(){
        }
        /// <summary>
        /// Null until set; ReadFrom decodes it from tag 2 and passes the old value in.
        /// </summary>
        System.Collections.Generic.List<PushData> _vPushData;
        public System.Collections.Generic.List<PushData> vPushData
        {
            get
            {
                return _vPushData;
            }
            set
            {
                _vPushData = value;
            }
        }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            // The 2 here and the 2 in ReadFrom must be changed together if either is changed.
            _os.Write<PushData>(this.vPushData, 2);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            vPushData = _is.Read<PushData>(vPushData, 2, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display<PushData>(vPushData, "vPushData");
        }
    }
}
