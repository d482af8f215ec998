/*
 * Response message pairing an integer date (tag 0) with a dictionary from int keys to GgtTopTen
 * groups (tag 1). WriteTo, ReadFrom and Display handle the two fields in that order.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;

using LANBENOR.Core.Protocol;
using LANBENOR.Model;

namespace LANBENOR.Model
{
    public sealed class GgtTopTenRsp : ProtocolStruct
    {
        int _iDate = 0;
        /// <summary>
        /// Null until assigned or decoded. Nothing here ties each key to the eGgtType stored inside
        /// its GgtTopTen value.
        /// </summary>
        Dictionary<int, GgtTopTen> _mGgtTopTen;

        public GgtTopTenRsp()
        {
        }

        public int iDate
        {
            get { return _iDate; }
            set { _iDate = value; }
        }

        public Dictionary<int, GgtTopTen> mGgtTopTen
        {
            get { return _mGgtTopTen; }
            set { _mGgtTopTen = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _es = new ProtocolEncodeStream(es);
            _es.Write(iDate, 0);
            _es.Write(mGgtTopTen, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            iDate = _is.Read(iDate, 0, false);
            // Passes the current dictionary to Read and replaces it with the returned one.
            mGgtTopTen = _is.Read(mGgtTopTen, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(iDate, "iDate");
            _ds.Display(mGgtTopTen, "mGgtTopTen");
        }


    } // class GgtTopTenRsp
}
