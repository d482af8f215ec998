/*
 * Wraps one list of Message entries under tag 0, which is written, read and displayed through the
 * generic list calls.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class TaskInfo : ProtocolStruct
    {
        public TaskInfo()
        {
        }
        public List<Message> vTaskTimeInfo
        {
            get
            {
                return this._vTaskTimeInfo;
            }
            set
            {
                this._vTaskTimeInfo = value;
            }
        }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write<Message>(this.vTaskTimeInfo, 0);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.vTaskTimeInfo = _is.Read<Message>(this.vTaskTimeInfo, 0, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display<Message>(this.vTaskTimeInfo, "vTaskTimeInfo");
        }
        /// <summary>
        /// The list has no initializer, so it is null until it is assigned or read.
        /// </summary>
        private List<Message> _vTaskTimeInfo;
    }
}

/*
 TaskInfo 任务信息
*/
