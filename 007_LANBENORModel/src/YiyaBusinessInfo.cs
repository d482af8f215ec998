/*
 * Pairs a long bid at tag 0 with a nested YiyaReqVersion object at tag 1, and reads, writes and
 * displays both in that order.
 */
namespace LANBENOR.Model
{
    using System.Text;
    using LANBENOR.Core.Protocol;

    public sealed class YiyaBusinessInfo : ProtocolStruct
    {
        private long _bid;
        /// <summary>
        /// Starts as null. Display and WriteTo pass the property on as it stands, so on an instance
        /// never read or assigned they receive null.
        /// </summary>
        private YiyaReqVersion _versionInfo;

        public YiyaBusinessInfo()
        {
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(this.bid, "bid");
            displayer.Display<YiyaReqVersion>(this.versionInfo, "versionInfo");
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.bid = _is.Read(this.bid, 0, false);
            // Unlike every other Read in these files, this call is not passed a current value. The
            // generic overload is given only the type and the tag, and its result replaces
            // versionInfo.
            this.versionInfo = _is.Read<YiyaReqVersion>(1, false);
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream stream = new ProtocolEncodeStream(es);
            stream.Write(this.bid, 0);
            stream.Write(this.versionInfo, 1);
        }

        public long bid
        {
            get
            {
                return this._bid;
            }
            set
            {
                this._bid = value;
            }
        }

        public YiyaReqVersion versionInfo
        {
            get
            {
                return this._versionInfo;
            }
            set
            {
                this._versionInfo = value;
            }
        }
    }
}
