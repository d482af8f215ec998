/*
 * Holds a subtitle string and an article content string as a ProtocolStruct that can encode
 * itself, decode itself and render itself as text. WriteTo puts sSubTitle under tag 0 and
 * ActicleContent under tag 1. ReadFrom reads the same tags back in the same order, and Display
 * prints both under their property names. When a field is added, all three methods have to stay in
 * step.
 */
namespace LANBENOR.Model
{
    using LANBENOR.Core.Protocol;
    using System.Text;

    public sealed class SecretDecisionSubArticleInfo : ProtocolStruct
    {
        /// <summary>
        /// Both fields start as string.Empty rather than null, so a freshly built instance passes
        /// empty strings, not null, to the encoder and the displayer.
        /// </summary>
        private string sSubTitleField = string.Empty;
        private string ActicleContentField = string.Empty;
        public SecretDecisionSubArticleInfo()
        {
        }

        public string sSubTitle
        {
            get
            {
                return this.sSubTitleField;
            }
            set
            {
                this.sSubTitleField = value;
            }
        }

        public string ActicleContent
        {
            get
            {
                return this.ActicleContentField;
            }
            set
            {
                this.ActicleContentField = value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {

            ProtocolEncodeStream stream = new ProtocolEncodeStream(es);
            stream.Write(this.sSubTitle, 0);
            stream.Write(this.ActicleContent, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.sSubTitle = _is.Read(this.sSubTitle, 0, false);
            this.ActicleContent = _is.Read(this.ActicleContent, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(this.sSubTitle, "sSubTitle");
            displayer.Display(this.ActicleContent, "ActicleContent");
        }
    }
}
