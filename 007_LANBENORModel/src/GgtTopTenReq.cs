/*
 * Request message holding a single integer date at tag 0, used for encoding, decoding and display.
 */
using System.Runtime.CompilerServices;
using System.Text;

using LANBENOR.Core.Protocol;
using LANBENOR.Model;

namespace LANBENOR.Model
{
    public sealed class GgtTopTenReq : ProtocolStruct
    {
        /// <summary>
        /// Defaults to 0, and an unset request writes 0 at tag 0.
        /// </summary>
        int _iDate = 0;

        public GgtTopTenReq()
        {
        }

        public int iDate
        {
            get { return _iDate; }
            set { _iDate = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _es = new ProtocolEncodeStream(es);
            _es.Write(iDate, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Tag 0 must match WriteTo.
            iDate = _is.Read(iDate, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(iDate, "iDate");
        }


    } // class GgtTopTenReq
}
