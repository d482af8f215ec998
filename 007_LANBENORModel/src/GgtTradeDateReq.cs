/*
 * Request message holding a date at tag 0 and a count at tag 1, encoded, decoded and printed in
 * that order.
 */
using System.Runtime.CompilerServices;
using System.Text;

using LANBENOR.Core.Protocol;
using LANBENOR.Model;

namespace LANBENOR.Model
{
    public sealed class GgtTradeDateReq : ProtocolStruct
    {
        int _iDate = 0;
        /// <summary>
        /// Starts at 300 rather than 0, so a request built without setting iNumber still writes 300
        /// at tag 1.
        /// </summary>
        int _iNumber = 300;

        public GgtTradeDateReq()
        {
        }

        public int iDate
        {
            get { return _iDate; }
            set { _iDate = value; }
        }

        public int iNumber
        {
            get { return _iNumber; }
            set { _iNumber = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _es = new ProtocolEncodeStream(es);
            _es.Write(iDate, 0);
            _es.Write(iNumber, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            iDate = _is.Read(iDate, 0, false);
            // Passes the current value, 300 unless it has been changed, to Read and stores the
            // result.
            iNumber = _is.Read(iNumber, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(iDate, "iDate");
            _ds.Display(iNumber, "iNumber");
        }


    } // class GgtTradeDateReq
}
