/*
 * Response with a search option and a content string, under tags 0 and 1. WriteTo, ReadFrom and
 * Display handle the two fields in the same order.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class BrowserSearchRsp : ProtocolStruct
    {
        public BrowserSearchRsp()
        {
            // Only the content is initialized; enumSearchOption starts at 0.
            this.sContent = string.Empty;
        }
        /// <summary>
        /// Held as a plain int, so its value is not checked against any enum in this class.
        /// </summary>
        public int enumSearchOption { get; set; }

        public string sContent { get; set; }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.enumSearchOption, 0);
            _os.Write(this.sContent, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.enumSearchOption = _is.Read(this.enumSearchOption, 0, false);
            this.sContent = _is.Read(this.sContent, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ps = new ProtocolDisplayer(_os, _level);
            _ps.Display(this.enumSearchOption, "enumSearchOption");
            _ps.Display(this.sContent, "sContent");
        }
    }
}
