/*
 * Wraps one list of OssKey entries as a message, written and read at tag 0 and printed through
 * ProtocolDisplayer.
 */
namespace LANBENOR.Model
{
    using System.Collections.Generic;
    using System.Text;
    using LANBENOR.Core.Protocol;

    public sealed class GetOssReq : ProtocolStruct
    {
        /// <summary>
        /// Null until assigned or filled by ReadFrom, because no initializer creates the list.
        /// </summary>
        private List<OssKey> getOssRequest;

        public List<OssKey> vGetOssRequest
        {
            get
            {
                return this.getOssRequest;
            }
            set
            {
                this.getOssRequest = value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            new ProtocolEncodeStream(es).Write<OssKey>(this.vGetOssRequest, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The current list, possibly null, goes into Read, and whatever Read returns becomes
            // the field.
            this.vGetOssRequest = _is.Read<OssKey>(this.vGetOssRequest, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            new ProtocolDisplayer(_os, _level).Display<OssKey>(this.vGetOssRequest, l.ej(0x610a3b7d));
        }
    }
}
