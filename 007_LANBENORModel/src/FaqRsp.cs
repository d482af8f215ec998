/*
 * Holds one integer FAQ type, written and read under tag 0 and displayed with the label iFaqType.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class FaqRsp : ProtocolStruct
    {
        /// <summary>
        /// Starts at zero, which is what an unset instance writes and what ReadFrom passes to Read.
        /// </summary>
        private int _iFaqType = default(int);

        public FaqRsp()
        {
        }

        public int iFaqType
        {
            get { return _iFaqType; }
            set { _iFaqType = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream jceos = new ProtocolEncodeStream(es);
            jceos.Write(_iFaqType, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            _iFaqType = _is.Read(_iFaqType, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer wos = new ProtocolDisplayer(_os, _level);
            wos.Display(_iFaqType, "iFaqType");
        }
    }
}
