/*
 * Wraps one list of OssData entries as a message, written and read at tag 0 and printed through
 * ProtocolDisplayer.
 */
namespace LANBENOR.Model
{
    using System.Collections.Generic;
    using System.Text;
    using LANBENOR.Core.Protocol;

    public sealed class GetOssRsp : ProtocolStruct
    {
        /// <summary>
        /// Null until assigned or filled by ReadFrom, because no initializer creates the list.
        /// </summary>
        private List<OssData> getOssResponse;

        public List<OssData> vGetOssResponse
        {
            get
            {
                return this.getOssResponse;
            }
            set
            {
                this.getOssResponse = value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            new ProtocolEncodeStream(es).Write<OssData>(this.vGetOssResponse, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The current list, possibly null, goes into Read, and whatever Read returns becomes
            // the field.
            this.vGetOssResponse = _is.Read<OssData>(this.vGetOssResponse, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            new ProtocolDisplayer(_os, _level).Display<OssData>(this.vGetOssResponse, l.ej(0x610a3b68));
        }
    }
}
