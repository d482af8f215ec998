/*
 * Wraps one string, sKey, as tag 0, starting empty; WriteTo encodes it, ReadFrom restores it from
 * tag 0, and Display prints it with one fixed label.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class SearchCacheKey : ProtocolStruct
    {
        /// <summary>
        /// No length or format check is made on the key here; any string set through sKey is
        /// encoded as is.
        /// </summary>
        private string cacheKey = string.Empty;
        public SearchCacheKey()
        {
        }
        public string sKey
        {
            get
            {
                return this.cacheKey;
            }
            set
            {
                this.cacheKey = value;
            }
        }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream mem_ProtocolEncodeStream = new ProtocolEncodeStream(es);
            mem_ProtocolEncodeStream.Write(sKey, 0);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.sKey = _is.Read(this.sKey, 0, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            new ProtocolDisplayer(_os, _level)
                .Display(this.sKey, "" + "\x5863\x6b3d\x59d3");
        }
    }
}
