/*
 * Holds one rich-text string as a single-field protocol struct under tag 0.
 */
using LANBENOR.Core.Protocol;
using System.Text;


namespace LANBENOR.Model
{
    /// <summary>
    /// AI富文本类型
    /// </summary>
    public sealed class IARichText : ProtocolStruct
    {
        private string _sRichText = string.Empty;

        public string sRichText
        {
            get { return _sRichText; }
            set { _sRichText = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            // The encode wrapper is created and used in one expression because no other field
            // follows.
            new ProtocolEncodeStream(es).Write(sRichText, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            sRichText = _is.Read(sRichText, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            // Appends the text under the name sRichText at the caller's level.
            new ProtocolDisplayer(_os, _level).Display(sRichText, "sRichText");
        }
    }

}
