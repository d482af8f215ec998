/*
 * Protocol struct holding one int, iRet, which WriteTo sends under tag 0, ReadFrom restores from
 * tag 0 and Display prints; its value is not checked or interpreted here.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class StatRsp : ProtocolStruct
    {
        private int _iRet;
        public StatRsp()
        {
        }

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
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(iRet, 0);
        }

        /// <summary>
        /// The current iRet, zero on a new object, is passed in alongside the tag.
        /// </summary>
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
