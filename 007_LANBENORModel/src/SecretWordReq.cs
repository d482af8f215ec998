/*
 * Request message that combines an operation code, a scene id, a command, a sub-command and two
 * SecretWordPair values. WriteTo writes the six fields under tags 0 to 5 in declaration order, and
 * ReadFrom reads the same tags in the same order. A request encoded on one side therefore decodes
 * into matching properties on the other. Display prints every field with its name and passes the
 * two pairs through the generic overload.
 */
namespace LANBENOR.Model
{
    using LANBENOR.Core.Protocol;
    using System.Text;

    public sealed class SecretWordReq : ProtocolStruct
    {
        private int iOperCmdField;
        /// <summary>
        /// Starts null and stays null until it is assigned or filled by ReadFrom; unlike the int
        /// fields it has no default value that can be encoded.
        /// </summary>
        private SecretWordPair stSecretWordPairField;
        private int iSceneIdField;
        private int iCmdField;
        private int iSubCmdField;
        /// <summary>
        /// A second SecretWordPair beside stSecretWordPair, encoded at tag 5; it also starts null.
        /// </summary>
        private SecretWordPair stModifiedPairField;
        public SecretWordReq()
        {
        }

        public int iOperCmd
        {
            get
            {
                return this.iOperCmdField;
            }
            set
            {
                this.iOperCmdField = value;
            }
        }

        public SecretWordPair stSecretWordPair
        {
            get
            {
                return this.stSecretWordPairField;
            }
            set
            {
                this.stSecretWordPairField = value;
            }
        }

        public int iSceneId
        {
            get
            {
                return this.iSceneIdField;
            }
            set
            {
                this.iSceneIdField = value;
            }
        }

        public int iCmd
        {
            get
            {
                return this.iCmdField;
            }
            set
            {
                this.iCmdField = value;
            }
        }

        public int iSubCmd
        {
            get
            {
                return this.iSubCmdField;
            }
            set
            {
                this.iSubCmdField = value;
            }
        }

        public SecretWordPair stModifiedPair
        {
            get
            {
                return this.stModifiedPairField;
            }
            set
            {
                this.stModifiedPairField = value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {

            ProtocolEncodeStream stream = new ProtocolEncodeStream(es);
            stream.Write(this.iOperCmd, 0);
            stream.Write(this.stSecretWordPair, 1);
            stream.Write(this.iSceneId, 2);
            stream.Write(this.iCmd, 3);
            stream.Write(this.iSubCmd, 4);
            stream.Write(this.stModifiedPair, 5);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.iOperCmd = _is.Read(this.iOperCmd, 0, false);
            // Struct members are read with Read<T>(tag, flag), which takes no current value. The
            // returned object is assigned here, so any pair held before ReadFrom is replaced.
            this.stSecretWordPair = _is.Read<SecretWordPair>(1, false);
            this.iSceneId = _is.Read(this.iSceneId, 2, false);
            this.iCmd = _is.Read(this.iCmd, 3, false);
            this.iSubCmd = _is.Read(this.iSubCmd, 4, false);
            this.stModifiedPair = _is.Read<SecretWordPair>(5, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(this.iOperCmd, "iOperCmd");
            // The explicit type argument sends the nested pairs to the generic Display overload,
            // the same one used for every struct member in these messages.
            displayer.Display<SecretWordPair>(this.stSecretWordPair, "stSecretWordPair");
            displayer.Display(this.iSceneId, "iSceneId");
            displayer.Display(this.iCmd, "iCmd");
            displayer.Display(this.iSubCmd, "iSubCmd");
            displayer.Display<SecretWordPair>(this.stModifiedPair, "stModifiedPair");
        }
    }
}
