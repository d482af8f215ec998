/*
 * Pairs a PipeData payload with an int result code, encoded as tags 0 and 1 and read back under
 * the same tags; Display lists both by name.
 */
using System.Text;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
    public sealed class SendDataRsp : ProtocolStruct
    {
        /// <summary>
        /// Not initialized here; WriteTo passes whatever it holds to the stream unchanged.
        /// </summary>
        private PipeData _stPipeData;

        private int _iRet;

        public SendDataRsp()
        {
        }

        public PipeData stPipeData
        {
            get
            {
                return _stPipeData;
            }
            set
            {
                _stPipeData = value;
            }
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
            _os.Write(stPipeData, 0);
            _os.Write(iRet, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Unlike iRet, the nested struct is read without passing in the current value, so the
            // property is replaced outright by the decoded one.
            stPipeData = _is.Read<PipeData>(0, false);
            iRet = _is.Read(iRet, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer ds = new ProtocolDisplayer(_os, _level);
            ds.Display<PipeData>(stPipeData, "stPipeData");
            ds.Display(iRet, "iRet");
        }
    }
}
