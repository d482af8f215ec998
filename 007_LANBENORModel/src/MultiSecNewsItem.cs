/*
 * Pairs a security code and name with one NewsDesc, serialized as a protocol structure under tags
 * 0, 1 and 2. ReadFrom decodes the nested news object through the generic Read<NewsDesc> overload,
 * while the two strings are read by passing their current values.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class MultiSecNewsItem : ProtocolStruct
    {
        public MultiSecNewsItem()
        {
        }

        public string sDtSecCode { get; set; } = string.Empty;

        public string sSecName { get; set; } = string.Empty;

        /// <summary>
        /// This starts as null, so an item carries no news description until one is assigned or
        /// decoded.
        /// </summary>
        public NewsDesc stNewsDesc { get; set; } = null;

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.sDtSecCode, 0);
            _os.Write(this.sSecName, 1);
            _os.Write(this.stNewsDesc, 2);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.sDtSecCode = _is.Read(this.sDtSecCode, 0, false);
            this.sSecName = _is.Read(this.sSecName, 1, false);
            this.stNewsDesc = _is.Read<NewsDesc>(2, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.sDtSecCode, "sDtSecCode");
            _ds.Display(this.sSecName, "sSecName");
            _ds.Display(this.stNewsDesc, "stNewsDesc");
        }
    }
}
