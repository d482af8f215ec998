/*
 * Holds four strings, type, time, language and price, under tags 0 to 3, all starting as empty
 * strings. WriteTo and ReadFrom process them in tag order, and Display prints each with a fixed
 * label at the given indent level. Every value, including time and price, is kept as text; nothing
 * here parses or validates it.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class ScheInfo : ProtocolStruct
    {
        private string type = string.Empty;
        private string time = string.Empty;
        private string language = string.Empty;
        /// <summary>
        /// Kept as a string, so any number formatting or parsing happens outside this class; a new
        /// instance encodes the empty string here.
        /// </summary>
        private string price = string.Empty;
        public ScheInfo()
        {
        }
        public string sType
        {
            get
            {
                return this.type;
            }
            set
            {
                this.type = value;
            }
        }
        public string sTime
        {
            get
            {
                return this.time;
            }
            set
            {
                this.time = value;
            }
        }
        public string sLanguage
        {
            get
            {
                return this.language;
            }
            set
            {
                this.language = value;
            }
        }
        public string sPrice
        {
            get
            {
                return this.price;
            }
            set
            {
                this.price = value;
            }
        }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream mem_ProtocolEncodeStream = new ProtocolEncodeStream(es);
            mem_ProtocolEncodeStream.Write(sType, 0);
            mem_ProtocolEncodeStream.Write(sTime, 1);
            mem_ProtocolEncodeStream.Write(sLanguage, 2);
            mem_ProtocolEncodeStream.Write(sPrice, 3);
        }
        /// <summary>
        /// Each read passes the field's current string, which selects the string overload of Read
        /// for that tag.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.sType = _is.Read(this.sType, 0, false);
            this.sTime = _is.Read(this.sTime, 1, false);
            this.sLanguage = _is.Read(this.sLanguage, 2, false);
            this.sPrice = _is.Read(this.sPrice, 3, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(this.sType, "" + "\x73e0\x529b\x6db0\x6442");
            displayer.Display(this.sTime, "" + "\x5863\x67be\x73e0\x529b");
            displayer.Display(this.sLanguage, "" + "\x73e0\x529b\x7457\x8be6");
            displayer.Display(this.sPrice, "" + "\x73e0\x529b\x6db0\x5ac1");
        }
    }
}
