/*
 * Defines a protocol response holding a map from string keys to lists of VideoSchedule entries,
 * written, read and displayed as one field under tag 0.
 */
using System.Text;
using System.Collections.Generic;
using LANBENOR.Core.Protocol;


namespace LANBENOR.Model
{
    public sealed class LiveVideoScheduleRsp : ProtocolStruct
    {
        private Dictionary<string, List<VideoSchedule>> _mvVideoSchedule;

        public LiveVideoScheduleRsp()
        {
        }

        public Dictionary<string, List<VideoSchedule>> mvVideoSchedule
        {
            get
            {
                return _mvVideoSchedule;
            }
            set
            {
                _mvVideoSchedule = value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            // The whole map goes out as a single field at tag 0, with keys and list values encoded
            // by the generic overload.
            _os.Write<string, List<VideoSchedule>>(mvVideoSchedule, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The current map is passed to the decoder with the tag, and the returned map replaces
            // the property.
            mvVideoSchedule = _is.Read<string, List<VideoSchedule>>(mvVideoSchedule, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display<string, List<VideoSchedule>>(mvVideoSchedule, "mvVideoSchedule");
        }
    }
}
