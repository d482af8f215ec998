/*
 * Response holding a scene code, an operation code, a sub-command, a raw byte-array result, two
 * strings sSrcString and sSecInfo, two nested stat-list structs and an answer-source string.
 * WriteTo encodes the nine members at tags 0 to 8, ReadFrom decodes the same tags in the same
 * order, and Display prints them in tag order. As in SemanticUnifiedReq, field declaration order
 * differs from tag order: sSrcString is declared after the struct fields but sits at tag 2.
 */
namespace LANBENOR.Model
{
    using LANBENOR.Core.Protocol;
    using System.Text;

    public sealed class SemanticUnifiedRsp : ProtocolStruct
    {
        private int iSceneField;
        private int iOpCMDField;
        private int iSubCmdField;
        /// <summary>
        /// Raw bytes at tag 4. This class stores them without interpreting them, and the field
        /// starts null.
        /// </summary>
        private byte[] vtResultField;
        /// <summary>
        /// Both nested stat-list structs start null until they are assigned or decoded at tags 6
        /// and 7.
        /// </summary>
        private CandidataStatList stCandidataStatListField;
        private SynonymousStatList stSynonymousStatListField;
        /// <summary>
        /// Declared after the struct fields but encoded at tag 2, between iOpCMD and iSubCmd.
        /// </summary>
        private string sSrcStringField = string.Empty;
        private string sSecInfoField = string.Empty;
        private string sAnswerSourceField = string.Empty;
        public SemanticUnifiedRsp()
        {
        }

        public int iScene
        {
            get
            {
                return this.iSceneField;
            }
            set
            {
                this.iSceneField = value;
            }
        }

        public int iOpCMD
        {
            get
            {
                return this.iOpCMDField;
            }
            set
            {
                this.iOpCMDField = value;
            }
        }

        public string sSrcString
        {
            get
            {
                return this.sSrcStringField;
            }
            set
            {
                this.sSrcStringField = value;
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

        public byte[] vtResult
        {
            get
            {
                return this.vtResultField;
            }
            set
            {
                this.vtResultField = value;
            }
        }

        public string sSecInfo
        {
            get
            {
                return this.sSecInfoField;
            }
            set
            {
                this.sSecInfoField = value;
            }
        }

        public CandidataStatList stCandidataStatList
        {
            get
            {
                return this.stCandidataStatListField;
            }
            set
            {
                this.stCandidataStatListField = value;
            }
        }

        public SynonymousStatList stSynonymousStatList
        {
            get
            {
                return this.stSynonymousStatListField;
            }
            set
            {
                this.stSynonymousStatListField = value;
            }
        }

        public string sAnswerSource
        {
            get
            {
                return this.sAnswerSourceField;
            }
            set
            {
                this.sAnswerSourceField = value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {

            ProtocolEncodeStream stream = new ProtocolEncodeStream(es);
            stream.Write(this.iScene, 0);
            stream.Write(this.iOpCMD, 1);
            stream.Write(this.sSrcString, 2);
            stream.Write(this.iSubCmd, 3);
            // The byte[] is passed as an array, not through a generic Write<T> call like the lists
            // elsewhere in this document.
            stream.Write(this.vtResult, 4);
            stream.Write(this.sSecInfo, 5);
            stream.Write(this.stCandidataStatList, 6);
            stream.Write(this.stSynonymousStatList, 7);
            stream.Write(this.sAnswerSource, 8);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.iScene = _is.Read(this.iScene, 0, false);
            this.iOpCMD = _is.Read(this.iOpCMD, 1, false);
            this.sSrcString = _is.Read(this.sSrcString, 2, false);
            this.iSubCmd = _is.Read(this.iSubCmd, 3, false);
            // The current array is passed in and the result stored back, the same pattern used for
            // the strings and numbers.
            this.vtResult = _is.Read(this.vtResult, 4, false);
            this.sSecInfo = _is.Read(this.sSecInfo, 5, false);
            // The two stat-list structs are read without their current value, so any objects held
            // before are replaced.
            this.stCandidataStatList = _is.Read<CandidataStatList>(6, false);
            this.stSynonymousStatList = _is.Read<SynonymousStatList>(7, false);
            this.sAnswerSource = _is.Read(this.sAnswerSource, 8, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(this.iScene, "iScene");
            displayer.Display(this.iOpCMD, "iOpCMD");
            displayer.Display(this.sSrcString, "sSrcString");
            displayer.Display(this.iSubCmd, "iSubCmd");
            // The byte array is handed to Display directly under the name vtResult; this class
            // does no decoding of it.
            displayer.Display(this.vtResult, "vtResult");
            displayer.Display(this.sSecInfo, "sSecInfo");
            displayer.Display<CandidataStatList>(this.stCandidataStatList, "stCandidataStatList");
            displayer.Display<SynonymousStatList>(this.stSynonymousStatList, "stSynonymousStatList");
            displayer.Display(this.sAnswerSource, "sAnswerSource");
        }
    }
}
