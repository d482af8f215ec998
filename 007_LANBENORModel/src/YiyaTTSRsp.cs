/*
 * Holds a speech-synthesis reply of two byte buffers, the audio and the data passed back, which
 * WriteTo encodes, ReadFrom decodes and Display prints.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class YiyaTTSRsp : ProtocolStruct
    {
        private byte[] _vcAudioData = null;

        private byte[] _vcBringbackData = null;

        public YiyaTTSRsp()
        {
        }

        /// <summary>
        /// 音频二进制数据 类型: byte[]
        ///</summary>
        public byte[] vcAudioData
        {
            get
            {
                return this._vcAudioData;
            }
            set
            {
                this._vcAudioData = value;
            }
        }

        /// <summary>
        /// 原样透传给端侧的数据,例如值PTTS引擎 类型: byte[]
        ///</summary>
        public byte[] vcBringbackData
        {
            get
            {
                return this._vcBringbackData;
            }
            set
            {
                this._vcBringbackData = value;
            }
        }

        /// <summary>
        /// The audio goes under tag 0 and vcBringbackData under tag 2, leaving tag 1 unused.
        /// ReadFrom uses the same 0 and 2, so the two methods stay matched.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this._vcAudioData, 0);
            _os.Write(this._vcBringbackData, 2);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this._vcAudioData = _is.Read(this._vcAudioData, 0, false);
            this._vcBringbackData = _is.Read(this._vcBringbackData, 2, false);
        }

        /// <summary>
        /// Prints both buffers through the byte-array overload of Display, labelled by property
        /// name.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this._vcAudioData, "vcAudioData");
            _ds.Display(this._vcBringbackData, "vcBringbackData");
        }
    }
}
