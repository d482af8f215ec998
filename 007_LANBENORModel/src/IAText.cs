/*
 * Holds one plain text string as a single-field protocol struct under tag 0. It has the same shape
 * as IARichText, but the field is named sContent.
 */
using LANBENOR.Core.Protocol;
using System.Text;


namespace LANBENOR.Model
{
    /// <summary>
    /// AI文本类型
    /// </summary>
    public sealed class IAText : ProtocolStruct
    {
        private string _sContent = string.Empty;

        public string sContent
        {
            get { return _sContent; }
            set { _sContent = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            new ProtocolEncodeStream(es).Write(sContent, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The current content, string.Empty on a new instance, is passed in beside tag 0.
            sContent = _is.Read(sContent, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            new ProtocolDisplayer(_os, _level).Display(sContent, "sContent");
        }
    }

}
