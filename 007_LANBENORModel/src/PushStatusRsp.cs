/*
 * A response holding one int, iRet, which is written, read and displayed under number 0.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class PushStatusRsp : ProtocolStruct
    {
        public PushStatusRsp()
        {
        }

        /// <summary>
        /// Starts at 0; ReadFrom overwrites it with the value under number 0.
        /// </summary>
        private int _iRet;

        public int iRet
        {
            get
            {
                return _iRet;
            }
            set
            {
                _iRet = value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            // Wraps the passed stream in a new ProtocolEncodeStream before writing, as every
            // struct in these files does.
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(iRet, 0);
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
