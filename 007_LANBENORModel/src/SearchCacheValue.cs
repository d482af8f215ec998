/*
 * Wraps one string, sValue, as tag 0 in the same layout as SearchCacheKey: WriteTo encodes it,
 * ReadFrom restores it, and Display prints it with a fixed label.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class SearchCacheValue : ProtocolStruct
    {
        /// <summary>
        /// Starts empty, and any string set through sValue is encoded unchanged.
        /// </summary>
        private string cacheValue = string.Empty;
        public SearchCacheValue()
        {
        }
        public string sValue
        {
            get
            {
                return this.cacheValue;
            }
            set
            {
                this.cacheValue = value;
            }
        }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream mem_ProtocolEncodeStream = new ProtocolEncodeStream(es);
            mem_ProtocolEncodeStream.Write(sValue, 0);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.sValue = _is.Read(this.sValue, 0, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            new ProtocolDisplayer(_os, _level)
                .Display(this.sValue, "" + "\x59d3\x7855\x73e0\x529b");
        }
    }
}
