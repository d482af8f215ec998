/*
 * A response holding a return code, a message and a list of LimitRelatePushRecord entries,
 * serialised under numbers 0 to 2 by WriteTo and ReadFrom and printed by Display.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class PushRecordMinuteRsp : ProtocolStruct
    {
        public PushRecordMinuteRsp()
        {
        }

        private int _iRetCode;

        /// <summary>
        /// Starts as an empty string rather than null.
        /// </summary>
        private string _sRetMsg = string.Empty;

        /// <summary>
        /// Not initialised, so a new instance holds null; readers of vRecord must handle null as
        /// well as an empty list.
        /// </summary>
        private List<LimitRelatePushRecord> _vRecord;

        /// <summary>
        /// 0 成功 1无提醒分钟数据
        /// </summary>
        public int iRetCode
        {
            get
            {
                return _iRetCode;
            }
            set
            {
                _iRetCode = value;
            }
        }

        public string sRetMsg
        {
            get
            {
                return _sRetMsg;
            }
            set
            {
                _sRetMsg = value;
            }
        }

        public List<LimitRelatePushRecord> vRecord
        {
            get
            {
                return _vRecord;
            }
            set
            {
                _vRecord = value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            // The order and numbers here must match ReadFrom one for one.
            _os.Write(iRetCode, 0);
            _os.Write(sRetMsg, 1);
            _os.Write(vRecord, 2);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            iRetCode = _is.Read(iRetCode, 0, false);
            sRetMsg = _is.Read(sRetMsg, 1, false);
            // The list is read through the overload that receives the current value, the same
            // pattern used for the scalar fields.
            vRecord = _is.Read(vRecord, 2, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(iRetCode, "iRetCode");
            _ds.Display(sRetMsg, "sRetMsg");
            _ds.Display(vRecord, "vRecord");
        }
    }
}
