/*
 * Session context for 一句话: a list of audio names and a list of JokeInfo entries, moved through the
 * protocol stream as tags 0 and 1. Both lists start null, and reading assigns whatever the stream
 * yields for each tag.
 */
namespace LANBENOR.Model
{
    using LANBENOR.Core.Protocol;
    using System.Collections.Generic;

    /// <summary>
    /// 一句话会话上下文
    /// </summary>
    public sealed class JokeSessionContext : ProtocolStruct
    {
        public JokeSessionContext()
        {
        }
        
        /// <summary>
        /// No initializer, so a caller reading this before ReadFrom or a setter sees null.
        /// </summary>
        private List<string> _vcAudioJokeName;

        public List<string> vcAudioJokeName
        {
            get
            {
                return _vcAudioJokeName;
            }
            set
            {
                _vcAudioJokeName = value;
            }
        }

        private List<JokeInfo> _vcJokeList;

        public List<JokeInfo> vcJokeList
        {
            get
            {
                return _vcJokeList;
            }
            set
            {
                _vcJokeList = value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _p_os = new ProtocolEncodeStream(es);
            _p_os.Write(vcAudioJokeName, 0);
            _p_os.Write(vcJokeList, 1);
        }

        /// <summary>
        /// Order and tags must match WriteTo: names at 0, entries at 1.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            vcAudioJokeName = _is.Read(vcAudioJokeName, 0, false);
            vcJokeList = _is.Read(vcJokeList, 1, false);
        }

        public override void Display(System.Text.StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(vcAudioJokeName, "vcAudioJokeName");
            _ds.Display(vcJokeList, "vcJokeList");
        }

    }
}
