/*
 * Response holding a count under tag 0 and an isLike flag under tag 1. ReadFrom decodes both,
 * reading the bool through the object overload with a cast back. Display prints both fields by
 * name.
 */
using System.Text;
using LANBENOR.Core.Protocol;


namespace LANBENOR.Model
{
    public sealed class SscfInfoLikeUserRsp : ProtocolStruct
    {

        public SscfInfoLikeUserRsp()
        {
        }

        private int _iCount;
        
        public int iCount
        {
            get { return _iCount; }
            set { _iCount = value; }
        }

        /// <summary>
        /// isLike starts true, so an instance that is never set or read reports true.
        /// </summary>
        private bool _isLike = true;
        
        public bool isLike
        {
            get { return _isLike; }
            set { _isLike = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _es = new ProtocolEncodeStream(es);

            _es.Write(iCount, 0);
            _es.Write(isLike, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            iCount = _is.Read(iCount, 0, false);
            // The boxed read must return a bool for tag 1, or the cast throws
            // InvalidCastException.
            isLike = (bool)_is.Read((object)isLike, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

            _ds.Display(iCount, "iCount");
            _ds.Display(isLike, "isLike");
        }
    }
}
