/*
 * Holds the answer to a group action: an int return code, an error message and a group id, under
 * tags 0, 1 and 2. All three fields start at zero or an empty string. ReadFrom assigns each field
 * from the stream in the same tag order that WriteTo uses.
 */
using System;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class ActUserGroupRsp : ProtocolStruct
    {
        private int retCode = 0;
        private string errMsg = String.Empty;
        private int groupId = 0;

        public ActUserGroupRsp()
        {
        }

        public int iRetCode
        {
            get { return this.retCode; }
            set { this.retCode = value; }
        }
        public string sErrMsg
        {
            get { return this.errMsg; }
            set { this.errMsg = value; }
        }
        public int iGroupID
        {
            get { return this.groupId; }
            set { this.groupId = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.iRetCode, 0);
            _os.Write(this.sErrMsg, 1);
            _os.Write(this.iGroupID, 2);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Each Read receives the field's current value and its tag, and the result overwrites
            // the field.
            this.iRetCode = _is.Read(this.iRetCode, 0, false);
            this.sErrMsg = _is.Read(this.sErrMsg, 1, false);
            this.iGroupID = _is.Read(this.iGroupID, 2, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.iRetCode, "iRetCode");
            _ds.Display(this.sErrMsg, "sErrMsg");
            _ds.Display(this.iGroupID, "iGroupID");
        }
    }

}
