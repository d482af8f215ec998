/*
 * Carries two integers, iBeginID and iCount, that the protocol layer serializes by numeric tag
 * through the ReadFrom, WriteTo and Display overrides of ProtocolStruct.
 */
namespace LANBENOR.Model
{
    using System.Text;
    using LANBENOR.Core.Protocol;

    public sealed class WxTeachListReq : ProtocolStruct
    {
        private int _iBeginID;
        private int _iCount;

        public WxTeachListReq()
        {
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(this.iBeginID, "iBeginID");
            displayer.Display(this.iCount, "iCount");
        }

        /// <summary>
        /// Reads each field at the tag WriteTo uses for it. Each Read is passed the field's current
        /// value, and whatever it returns replaces the field, so tags 0 and 1 must stay in step
        /// with WriteTo.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.iBeginID = _is.Read(this.iBeginID, 0, false);
            this.iCount = _is.Read(this.iCount, 1, false);
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            // Writes go to a new ProtocolEncodeStream built around es, not to es itself.
            ProtocolEncodeStream stream = new ProtocolEncodeStream(es);
            stream.Write(this.iBeginID, 0);
            stream.Write(this.iCount, 1);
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
    }
}
