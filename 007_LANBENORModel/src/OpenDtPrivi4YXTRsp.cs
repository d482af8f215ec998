/*
 * Holds a single integer return code, iRetCode, as a response under tag 0; all three methods deal
 * only with that field.
 */
using System.Text;

using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
    public sealed class OpenDtPrivi4YXTRsp : ProtocolStruct
    {
        public OpenDtPrivi4YXTRsp()
        {
        }
        /// <summary>
        /// Starts at 0, and ReadFrom passes this current value into the read for tag 0.
        /// </summary>
        int _iRetCode = default(int);
        public int iRetCode
        {
            get { return _iRetCode; }
            set { _iRetCode = value; }
        }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _stream = new ProtocolEncodeStream(es);
            _stream.Write(iRetCode, 0);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            iRetCode = _is.Read(iRetCode, 0, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _displayer = new ProtocolDisplayer(_os, _level);
            _displayer.Display(iRetCode, "iRetCode");
        }
    }
}
