/*
 * Pairs a nested ActiveDataText at tag 0 with an int result type at tag 1. ActiveDataWebRsp
 * carries a list of these entries.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class ActiveDataWebRst : ProtocolStruct
    {
        private ActiveDataText activeDataText = null;
        /// <summary>
        /// The result type is kept as a plain int, and no enum type is applied here.
        /// </summary>
        private int resultType = 0;

        public ActiveDataWebRst()
        {
        }

        public ActiveDataText stActiveDataText
        {
            get { return this.activeDataText; }
            set { this.activeDataText = value; }
        }
        public int eResultType
        {
            get { return this.resultType; }
            set { this.resultType = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.stActiveDataText, 0);
            _os.Write(this.eResultType, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The nested text is built by the generic Read from tag 0 alone, and it replaces any
            // existing instance.
            this.stActiveDataText = _is.Read<ActiveDataText>(0, false);
            this.eResultType = _is.Read(this.eResultType, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display<ActiveDataText>(this.stActiveDataText, "stActiveDataText");
            _ds.Display(this.eResultType, "eResultType");
        }
    }

}
