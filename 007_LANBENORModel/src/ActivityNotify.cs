/*
 * Carries a notice made of a title, a link string, a message and an int source code, encoded under
 * tags 0 to 3. The three strings start empty and the int starts at zero. WriteTo, ReadFrom and
 * Display keep the same field order and tags.
 */
using System;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class ActivityNotify : ProtocolStruct
    {
        private string title = String.Empty;
        /// <summary>
        /// The url is stored and sent as a plain string, and this class does not parse or validate
        /// it.
        /// </summary>
        private string url = String.Empty;
        private string msg = String.Empty;
        private int comeFrom = 0;

        public ActivityNotify()
        {
        }

        public string sTitle
        {
            get { return this.title; }
            set { this.title = value; }
        }
        public string sUrl
        {
            get { return this.url; }
            set { this.url = value; }
        }
        public string sMsg
        {
            get { return this.msg; }
            set { this.msg = value; }
        }
        public int iComeFrom
        {
            get { return this.comeFrom; }
            set { this.comeFrom = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.sTitle, 0);
            _os.Write(this.sUrl, 1);
            _os.Write(this.sMsg, 2);
            _os.Write(this.iComeFrom, 3);
        }

        /// <summary>
        /// Each read passes the current value with its tag and assigns the result back to the
        /// field.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.sTitle = _is.Read(this.sTitle, 0, false);
            this.sUrl = _is.Read(this.sUrl, 1, false);
            this.sMsg = _is.Read(this.sMsg, 2, false);
            this.iComeFrom = _is.Read(this.iComeFrom, 3, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.sTitle, "sTitle");
            _ds.Display(this.sUrl, "sUrl");
            _ds.Display(this.sMsg, "sMsg");
            _ds.Display(this.iComeFrom, "iComeFrom");
        }
    }
}
