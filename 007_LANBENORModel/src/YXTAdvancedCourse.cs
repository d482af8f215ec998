/*
 * Holds a string class id at tag 0 and a long buy time at tag 1, and reads, writes and displays
 * them in that order.
 */
namespace LANBENOR.Model
{
    using System.Text;
    using LANBENOR.Core.Protocol;

    public sealed class YXTAdvancedCourse : ProtocolStruct
    {
        /// <summary>
        /// Declared before sClassId but handled at tag 1. The tags in ReadFrom and WriteTo decide
        /// the layout, not the order in which fields are declared.
        /// </summary>
        private long _lBuyTime;
        /// <summary>
        /// Starts as string.Empty, while lBuyTime has no initializer and starts at 0.
        /// </summary>
        private string _sClassId = string.Empty;

        public YXTAdvancedCourse()
        {
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(this.sClassId, "sClassId");
            displayer.Display(this.lBuyTime, "lBuyTime");
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.sClassId = _is.Read(this.sClassId, 0, false);
            this.lBuyTime = _is.Read(this.lBuyTime, 1, false);
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream stream = new ProtocolEncodeStream(es);
            stream.Write(this.sClassId, 0);
            stream.Write(this.lBuyTime, 1);
        }

        public string sClassId
        {
            get
            {
                return this._sClassId;
            }
            set
            {
                this._sClassId = value;
            }
        }

        public long lBuyTime
        {
            get
            {
                return this._lBuyTime;
            }
            set
            {
                this._lBuyTime = value;
            }
        }
    }
}
