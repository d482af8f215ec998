/*
 * Pairs a secret word with its real word in a two-field ProtocolStruct. WriteTo encodes
 * sSecretWord at tag 0 and sRealWord at tag 1. ReadFrom takes them back from the same tags,
 * passing each current value in and replacing it with the result. Display lists them by name.
 * SecretWordReq and SecretWordRsp in this document embed it, singly and as a list.
 */
namespace LANBENOR.Model
{
    using LANBENOR.Core.Protocol;
    using System.Text;

    public sealed class SecretWordPair : ProtocolStruct
    {
        /// <summary>
        /// Initialised to string.Empty, so an instance made with the default constructor never
        /// hands null strings to WriteTo or Display.
        /// </summary>
        private string sSecretWordField = string.Empty;
        private string sRealWordField = string.Empty;
        public SecretWordPair()
        {
        }

        public string sSecretWord
        {
            get
            {
                return this.sSecretWordField;
            }
            set
            {
                this.sSecretWordField = value;
            }
        }

        public string sRealWord
        {
            get
            {
                return this.sRealWordField;
            }
            set
            {
                this.sRealWordField = value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {

            ProtocolEncodeStream stream = new ProtocolEncodeStream(es);
            stream.Write(this.sSecretWord, 0);
            stream.Write(this.sRealWord, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.sSecretWord = _is.Read(this.sSecretWord, 0, false);
            this.sRealWord = _is.Read(this.sRealWord, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(this.sSecretWord, "sSecretWord");
            displayer.Display(this.sRealWord, "sRealWord");
        }
    }
}
