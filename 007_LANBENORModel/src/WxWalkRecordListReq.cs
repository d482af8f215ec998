/*
 * Carries three integers, iBeginID, iCount and eType, at tags 0, 1 and 2. It matches
 * WxTeachListReq field for field, apart from the extra eType at tag 2.
 */
namespace LANBENOR.Model
{
    using System.Text;
    using LANBENOR.Core.Protocol;

    public sealed class WxWalkRecordListReq : ProtocolStruct
    {
        private int _iBeginID;
        private int _iCount;
        /// <summary>
        /// Has no initializer, so eType is 0 until it is set or read. The same name sits at tag 7
        /// in WxWalkRecord and at tag 1 in WxWalkRecordReq, so a field's tag depends on the type
        /// that holds it.
        /// </summary>
        private int _eType;

        public WxWalkRecordListReq()
        {
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(this.iBeginID, "iBeginID");
            displayer.Display(this.iCount, "iCount");
            displayer.Display(this.eType, "eType");
        }

        /// <summary>
        /// Reads in tag order 0, 1, 2, the same order WriteTo writes.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.iBeginID = _is.Read(this.iBeginID, 0, false);
            this.iCount = _is.Read(this.iCount, 1, false);
            this.eType = _is.Read(this.eType, 2, false);
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream stream = new ProtocolEncodeStream(es);
            stream.Write(this.iBeginID, 0);
            stream.Write(this.iCount, 1);
            stream.Write(this.eType, 2);
        }

        public int iBeginID
        {
            get
            {
                return this._iBeginID;
            }
            set
            {
                this._iBeginID = value;
            }
        }

        public int iCount
        {
            get
            {
                return this._iCount;
            }
            set
            {
                this._iCount = value;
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
