/*
 * Holds three values, an int version, an int return code and a message string, under tags 0, 1 and
 * 2. WriteTo and ReadFrom handle them in that tag order, and Display prints them with fixed labels
 * at the given level. Tag 0 and its label match the single-field layout of SavePortfolioRsp, with
 * tags 1 and 2 added after it.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class SavePortfolioRspExt : ProtocolStruct
    {
        private int version;
        /// <summary>
        /// Starts at 0; this class gives the code no meaning and makes no check on it.
        /// </summary>
        private int retCode;
        /// <summary>
        /// Starts as an empty string rather than null, so a new instance that never sets sRetMsg
        /// still has a string to encode at tag 2.
        /// </summary>
        private string retMsg = string.Empty;
        public SavePortfolioRspExt()
        {
        }
        public int iVersion
        {
            get
            {
                return this.version;
            }
            set
            {
                this.version = value;
            }
        }
        public int iRetCode
        {
            get
            {
                return this.retCode;
            }
            set
            {
                this.retCode = value;
            }
        }
        public string sRetMsg
        {
            get
            {
                return this.retMsg;
            }
            set
            {
                this.retMsg = value;
            }
        }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream mem_ProtocolEncodeStream = new ProtocolEncodeStream(es);
            mem_ProtocolEncodeStream.Write(iVersion, 0);
            mem_ProtocolEncodeStream.Write(iRetCode, 1);
            mem_ProtocolEncodeStream.Write(sRetMsg, 2);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.iVersion = _is.Read(this.iVersion, 0, false);
            this.iRetCode = _is.Read(this.iRetCode, 1, false);
            this.sRetMsg = _is.Read(this.sRetMsg, 2, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(this.iVersion, "" + "\x59d8\x709a\x76ce\x6b4c");
            displayer.Display(this.iRetCode, "" + "\x5881\x5934\x6ccd\x7457");
            displayer.Display(this.sRetMsg, "" + "\x5881\x5934\x73e0\x529b");
        }
    }
}
