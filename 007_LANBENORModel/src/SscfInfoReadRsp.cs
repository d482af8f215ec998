/*
 * Response that carries a single int result, iRet, under tag 0, and reads and prints it the same
 * way.
 */
using System.Text;
using LANBENOR.Core.Protocol;


namespace LANBENOR.Model
{
    public sealed class SscfInfoReadRsp : ProtocolStruct
    {

        public SscfInfoReadRsp()
        {
        }

        /// <summary>
        /// iRet starts at 0; this class does not interpret particular values.
        /// </summary>
        private int _iRet;
        
        public int iRet
        {
            get { return _iRet; }
            set { _iRet = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _es = new ProtocolEncodeStream(es);

            _es.Write(iRet, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            iRet = _is.Read(iRet, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

            _ds.Display(iRet, "iRet");
        }
    }
}
