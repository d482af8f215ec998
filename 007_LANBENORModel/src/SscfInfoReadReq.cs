/*
 * Request that carries a read count as a string, an info id and an info type, encoded under tags 0
 * to 2. ReadFrom and Display walk the same three fields in the same order.
 */
using System.Text;
using LANBENOR.Core.Protocol;


namespace LANBENOR.Model
{
    public sealed class SscfInfoReadReq : ProtocolStruct
    {

        public SscfInfoReadReq()
        {
        }

        /// <summary>
        /// The read count is a string, not an int, so it is sent and read with the string overloads
        /// at tag 0.
        /// </summary>
        private string _sReadCount = string.Empty;
        
        public string sReadCount
        {
            get { return _sReadCount; }
            set { _sReadCount = value; }
        }

        private int _iSscfInfoID;
        
        public int iSscfInfoID
        {
            get { return _iSscfInfoID; }
            set { _iSscfInfoID = value; }
        }

        /// <summary>
        /// eInfoType starts at 1, as in the like requests, and sits at tag 2 here.
        /// </summary>
        private int _eInfoType = 1;
        
        public int eInfoType
        {
            get { return _eInfoType; }
            set { _eInfoType = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _es = new ProtocolEncodeStream(es);

            _es.Write(sReadCount, 0);
            _es.Write(iSscfInfoID, 1);
            _es.Write(eInfoType, 2);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            sReadCount = _is.Read(sReadCount, 0, false);
            iSscfInfoID = _is.Read(iSscfInfoID, 1, false);
            eInfoType = _is.Read(eInfoType, 2, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

            _ds.Display(sReadCount, "sReadCount");
            _ds.Display(iSscfInfoID, "iSscfInfoID");
            _ds.Display(eInfoType, "eInfoType");
        }
    }
}
