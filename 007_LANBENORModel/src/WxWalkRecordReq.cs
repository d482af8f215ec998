/*
 * Holds an integer iID at tag 0 and an integer eType at tag 1, and serializes, deserializes and
 * displays them in that order.
 */
namespace LANBENOR.Model
{
    using System.Text;
    using LANBENOR.Core.Protocol;

    public sealed class WxWalkRecordReq : ProtocolStruct
    {
        private int _iID;
        /// <summary>
        /// Has no initializer, so eType defaults to 0 until it is set or read.
        /// </summary>
        private int _eType;

        public WxWalkRecordReq()
        {
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(this.iID, "iID");
            displayer.Display(this.eType, "eType");
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // WriteTo uses the same tags 0 and 1. The eType tag here differs from the one in
            // WxWalkRecord, where eType is tag 7.
            this.iID = _is.Read(this.iID, 0, false);
            this.eType = _is.Read(this.eType, 1, false);
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream stream = new ProtocolEncodeStream(es);
            stream.Write(this.iID, 0);
            stream.Write(this.eType, 1);
        }

        public int iID
        {
            get
            {
                return this._iID;
            }
            set
            {
                this._iID = value;
            }
        }

        public int eType
        {
            get
            {
                return this._eType;
            }
            set
            {
                this._eType = value;
            }
        }
    }
}
