/*
 * Response message holding a sub-command, a tips string, an operation code and a list of
 * SecretWordPair entries. WriteTo writes them under tags 0 to 3 in that order, ReadFrom reads the
 * same tags back, and Display prints each by name. The tag layout differs from SecretWordReq: here
 * iSubCmd is tag 0 and iOperCmd is tag 2. Tags have to be checked per message rather than copied
 * from the request.
 */
using System.Collections.Generic;

namespace LANBENOR.Model
{
    using LANBENOR.Core.Protocol;
    using System.Text;

    public sealed class SecretWordRsp : ProtocolStruct
    {
        private int iSubCmdField;
        private string sTipsField = string.Empty;
        private int iOperCmdField;
        /// <summary>
        /// The list starts null. ReadFrom passes the current reference to Read and assigns back
        /// whatever Read returns for tag 3.
        /// </summary>
        private List<SecretWordPair> vecSecretWordField;
        public SecretWordRsp()
        {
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

        public string sTips
        {
            get
            {
                return this.sTipsField;
            }
            set
            {
                this.sTipsField = value;
            }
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

        public List<SecretWordPair> vecSecretWord
        {
            get
            {
                return this.vecSecretWordField;
            }
            set
            {
                this.vecSecretWordField = value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {

            ProtocolEncodeStream stream = new ProtocolEncodeStream(es);
            stream.Write(this.iSubCmd, 0);
            stream.Write(this.sTips, 1);
            stream.Write(this.iOperCmd, 2);
            // The whole list goes out in one generic Write<SecretWordPair> call at a single tag,
            // not one call per entry.
            stream.Write<SecretWordPair>(this.vecSecretWord, 3);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.iSubCmd = _is.Read(this.iSubCmd, 0, false);
            this.sTips = _is.Read(this.sTips, 1, false);
            this.iOperCmd = _is.Read(this.iOperCmd, 2, false);
            this.vecSecretWord = _is.Read<SecretWordPair>(this.vecSecretWord, 3, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(this.iSubCmd, "iSubCmd");
            displayer.Display(this.sTips, "sTips");
            displayer.Display(this.iOperCmd, "iOperCmd");
            displayer.Display<SecretWordPair>(this.vecSecretWord, "vecSecretWord");
        }
    }
}
