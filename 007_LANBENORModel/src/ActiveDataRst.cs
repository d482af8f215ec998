/*
 * Holds one raw byte array result and an int result type under tags 0 and 1. The byte array starts
 * null and goes through the byte[] overloads, and nothing in this class parses its contents.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class ActiveDataRst : ProtocolStruct
    {
        private byte[] result = null;
        private int resultType = 0;

        public ActiveDataRst()
        {
        }

        public byte[] vtResult
        {
            get { return this.result; }
            set { this.result = value; }
        }
        public int eResultType
        {
            get { return this.resultType; }
            set { this.resultType = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.vtResult, 0);
            _os.Write(this.eResultType, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Read receives the current array, which is null on a new instance, and its result
            // replaces it.
            this.vtResult = _is.Read(this.vtResult, 0, false);
            this.eResultType = _is.Read(this.eResultType, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.vtResult, "vtResult");
            _ds.Display(this.eResultType, "eResultType");
        }
    }

}
