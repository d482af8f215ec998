/*
 * Carries a joke response: a sub-command number at tag 0, an audio joke struct at tag 1 and a text
 * joke struct at tag 2. WriteTo, ReadFrom and Display handle them in the same order. The two joke
 * types are nested structs and are not defined in this document.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class YiyaJokeRsp : ProtocolStruct
    {
        private int subCmd;
        /// <summary>
        /// Both joke fields are null until set or read. The sub-command starts at 0.
        /// </summary>
        private AudioJoke audioJoke;
        private TxtJoke txtJoke;

        public YiyaJokeRsp()
        {
        }

        public int iSubCmd
        {
            get
            {
                return this.subCmd;
            }
            set
            {
                this.subCmd = value;
            }
        }

        public AudioJoke stAudioJoke
        {
            get
            {
                return this.audioJoke;
            }
            set
            {
                this.audioJoke = value;
            }
        }

        public TxtJoke stTxtJoke
        {
            get
            {
                return this.txtJoke;
            }
            set
            {
                this.txtJoke = value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream protocolEncodeStream = new ProtocolEncodeStream(es);
            protocolEncodeStream.Write(this.iSubCmd, 0);
            // The cast to ProtocolStruct picks the struct overload of Write for each joke.
            protocolEncodeStream.Write((ProtocolStruct) this.stAudioJoke, 1);
            protocolEncodeStream.Write((ProtocolStruct) this.stTxtJoke, 2);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.iSubCmd = _is.Read(this.iSubCmd, 0, false);
            // Nested structs are read with Read<T>(tag, false), which takes no current value. The
            // int above is read by passing in its current value.
            this.stAudioJoke = _is.Read<AudioJoke>(1, false);
            this.stTxtJoke = _is.Read<TxtJoke>(2, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer protocolDisplayer = new ProtocolDisplayer(_os, _level);
            protocolDisplayer.Display(this.iSubCmd, l.ej(1628067558));
            protocolDisplayer.Display<AudioJoke>(this.stAudioJoke, l.ej(1628174895));
            protocolDisplayer.Display<TxtJoke>(this.stTxtJoke, l.ej(1628174877));
        }
    }
}
