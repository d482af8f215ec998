/*
 * Groups points detail items into lists keyed by a string and carries the whole dictionary as one
 * protocol field under tag 0.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class UserPointDetailList : ProtocolStruct
    {
        public UserPointDetailList()
        {
        }
        /// <summary>
        /// Null by default. ReadFrom replaces it with whatever Read returns for tag 0, and Display
        /// prints it under the name mTask.
        /// </summary>
        Dictionary<string, List<UserPointDetailItem>> _mTask = null;
        public Dictionary<string, List<UserPointDetailItem>> mTask
        {
            get {return _mTask;}
            set { _mTask = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os_ = new ProtocolEncodeStream(es);
            _os_.Write(this._mTask, 0);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            mTask = _is.Read(mTask, 0, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds_ = new ProtocolDisplayer(_os, _level);
            _ds_.Display(_mTask, "mTask");
        }
    }
}
