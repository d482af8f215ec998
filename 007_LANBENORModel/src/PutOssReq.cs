/*
 * A request wrapping a list of OssData items as its only field, written, read and displayed under
 * number 0.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class PutOssReq : ProtocolStruct
    {
        public PutOssReq()
        {
        }

        /// <summary>
        /// Null until set or read; nothing in this class creates the list.
        /// </summary>
        private List<OssData> _vPutOssRequest;
          
        public List<OssData> vPutOssRequest
        {
            get
            {
                return _vPutOssRequest;
            }
            set
            {
                _vPutOssRequest = value;
            }
        }
        
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(vPutOssRequest, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // ReadFrom replaces the list reference with what the stream returns.
            vPutOssRequest = _is.Read(vPutOssRequest, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(vPutOssRequest, "vPutOssRequest");
        }

    }
}
