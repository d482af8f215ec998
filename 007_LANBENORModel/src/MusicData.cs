/*
 * Maps string keys to MusicDataSrc entries and carries the whole dictionary as a protocol
 * structure under tag 0 for writing, reading and display alike.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
    public sealed class MusicData : ProtocolStruct
    {
        //构造函数
        public MusicData()
        {
        }
        ///<summary>
        ///	datasource 枚举值 歌曲datasrc的枚举
        ///< / summary>
        public Dictionary<string, MusicDataSrc> mapMusicDataSrc { get; set; }
        /// <summary>
        /// The dictionary has no initializer, so it is null until it is assigned or filled by
        /// ReadFrom.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.mapMusicDataSrc, 0);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.mapMusicDataSrc = _is.Read(this.mapMusicDataSrc, 0, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.mapMusicDataSrc, "mapMusicDataSrc");
        }
    }
}
