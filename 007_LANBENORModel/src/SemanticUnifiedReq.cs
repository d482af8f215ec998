/*
 * Request made of a UserInfo, a scene code and an operation code, five strings (sSrcString,
 * sArgument, sBeforeMultiCond, sAppId, sSystemType), a list of AICandidateStat and a
 * MultiConditionReq. WriteTo encodes the ten members at tags 0 to 9, ReadFrom decodes the same
 * tags in the same order, and Display prints them in tag order. Tag order does not follow field
 * declaration order: vAICandidateStat and stMultiConditionReq are declared fourth and fifth but
 * sit at tags 7 and 8.
 */
using System.Collections.Generic;

namespace LANBENOR.Model
{
    using LANBENOR.Core.Protocol;
    using LANBENOR.Model.TIRI;
    using System.Text;

    public sealed class SemanticUnifiedReq : ProtocolStruct
    {
        /// <summary>
        /// Starts null until it is assigned or decoded at tag 0.
        /// </summary>
        private UserInfo stUserInfoField;
        private int iSceneField;
        private int iOpCMDField;
        /// <summary>
        /// Declared fourth but encoded at tag 7, after sAppId; the highest tag in use in this
        /// message is 9.
        /// </summary>
        private List<AICandidateStat> vAICandidateStatField;
        /// <summary>
        /// Starts null and is written as a nested struct at tag 8.
        /// </summary>
        private MultiConditionReq stMultiConditionReqField;
        /// <summary>
        /// All five strings default to string.Empty, so any that are never set reach the encoder as
        /// empty text.
        /// </summary>
        private string sSrcStringField = string.Empty;
        private string sArgumentField = string.Empty;
        private string sBeforeMultiCondField = string.Empty;
        private string sAppIdField = string.Empty;
        private string sSystemTypeField = string.Empty;
        public SemanticUnifiedReq()
        {
        }

        public UserInfo stUserInfo
        {
            get
            {
                return this.stUserInfoField;
            }
            set
            {
                this.stUserInfoField = value;
            }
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

        public string sArgument
        {
            get
            {
                return this.sArgumentField;
            }
            set
            {
                this.sArgumentField = value;
            }
        }

        public string sBeforeMultiCond
        {
            get
            {
                return this.sBeforeMultiCondField;
            }
            set
            {
                this.sBeforeMultiCondField = value;
            }
        }

        public string sAppId
        {
            get
            {
                return this.sAppIdField;
            }
            set
            {
                this.sAppIdField = value;
            }
        }

        public List<AICandidateStat> vAICandidateStat
        {
            get
            {
                return this.vAICandidateStatField;
            }
            set
            {
                this.vAICandidateStatField = value;
            }
        }

        public MultiConditionReq stMultiConditionReq
        {
            get
            {
                return this.stMultiConditionReqField;
            }
            set
            {
                this.stMultiConditionReqField = value;
            }
        }

        public string sSystemType
        {
            get
            {
                return this.sSystemTypeField;
            }
            set
            {
                this.sSystemTypeField = value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {

            ProtocolEncodeStream stream = new ProtocolEncodeStream(es);
            // The calls run through tags 0 to 9 in ascending order, exactly as in ReadFrom. The
            // list at 7 and the nested MultiConditionReq at 8 fall between sAppId and sSystemType.
            stream.Write(this.stUserInfo, 0);
            stream.Write(this.iScene, 1);
            stream.Write(this.iOpCMD, 2);
            stream.Write(this.sSrcString, 3);
            stream.Write(this.sArgument, 4);
            stream.Write(this.sBeforeMultiCond, 5);
            stream.Write(this.sAppId, 6);
            stream.Write<AICandidateStat>(this.vAICandidateStat, 7);
            stream.Write(this.stMultiConditionReq, 8);
            stream.Write(this.sSystemType, 9);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Struct members at tags 0 and 8 are read without their current value, so ReadFrom
            // replaces them with whatever Read returns. Scalar and string members pass their
            // current value in.
            this.stUserInfo = _is.Read<UserInfo>(0, false);
            this.iScene = _is.Read(this.iScene, 1, false);
            this.iOpCMD = _is.Read(this.iOpCMD, 2, false);
            this.sSrcString = _is.Read(this.sSrcString, 3, false);
            this.sArgument = _is.Read(this.sArgument, 4, false);
            this.sBeforeMultiCond = _is.Read(this.sBeforeMultiCond, 5, false);
            this.sAppId = _is.Read(this.sAppId, 6, false);
            // The list at tag 7 passes the current list in and stores the one returned.
            this.vAICandidateStat = _is.Read<AICandidateStat>(this.vAICandidateStat, 7, false);
            this.stMultiConditionReq = _is.Read<MultiConditionReq>(8, false);
            this.sSystemType = _is.Read(this.sSystemType, 9, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            // Display follows tag order, not declaration order, so its output lists members as
            // they appear in the encoding.
            displayer.Display<UserInfo>(this.stUserInfo, "stUserInfo");
            displayer.Display(this.iScene, "iScene");
            displayer.Display(this.iOpCMD, "iOpCMD");
            displayer.Display(this.sSrcString, "sSrcString");
            displayer.Display(this.sArgument, "sArgument");
            displayer.Display(this.sBeforeMultiCond, "sBeforeMultiCond");
            displayer.Display(this.sAppId, "sAppId");
            displayer.Display<AICandidateStat>(this.vAICandidateStat, "vAICandidateStat");
            displayer.Display<MultiConditionReq>(this.stMultiConditionReq, "stMultiConditionReq");
            displayer.Display(this.sSystemType, "sSystemType");
        }
    }
}
