/*
 * A response wrapping a list of OssUrl items as its only field, written, read and displayed under
 * number 0.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class PutOssRsp : ProtocolStruct
    {
        public PutOssRsp()
        {
        }

        /// <summary>
        /// Starts as null; nothing here creates an empty list.
        /// </summary>
        private List<OssUrl> _vPutOssResponse;
          
        public List<OssUrl> vPutOssResponse
        {
            get
            {
                return _vPutOssResponse;
            }
            set
            {
                _vPutOssResponse = value;
            }
        }
        
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            // The single list is the whole payload, so WriteTo and ReadFrom each touch only number
            // 0.
            _os.Write(vPutOssResponse, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            vPutOssResponse = _is.Read(vPutOssResponse, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(vPutOssResponse, "vPutOssResponse");
        }

    }
}
