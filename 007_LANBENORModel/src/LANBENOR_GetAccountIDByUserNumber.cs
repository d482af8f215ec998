/*
 * Encodes and decodes a batch lookup: the request sends a list of user-number strings at tag 0 and
 * the response returns a string-to-string map at tag 0. Neither collection field has an
 * initializer, so both start null on a new object.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class GetAccountIDByUserNumberReq : ProtocolStruct
    {
        public List<string> vectorUserNumber { get { return _vectorUserNumber; } set { _vectorUserNumber = value; } }
        private List<string> _vectorUserNumber;

        public GetAccountIDByUserNumberReq()
        {
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            // The whole list goes out as one tagged field at tag 0.
            _os.Write(this.vectorUserNumber, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.vectorUserNumber = _is.Read(this.vectorUserNumber, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.vectorUserNumber, "vectorUserNumber");
        }
    }

    public sealed class GetAccountIDByUserNumberRsp : ProtocolStruct
    {
        public Dictionary<string, string> mapAcountID { get { return _mapAcountID; } set { _mapAcountID = value; } }
        private Dictionary<string, string> _mapAcountID;

        public GetAccountIDByUserNumberRsp()
        {
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            // Key and value types are named explicitly on Write, Read and Display, so all three
            // must agree on string keys and string values.
            _os.Write<string, string>(this.mapAcountID, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.mapAcountID = _is.Read<string, string>(this.mapAcountID, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display<string, string>(this.mapAcountID, "mapAcountID");
        }
    }

}
