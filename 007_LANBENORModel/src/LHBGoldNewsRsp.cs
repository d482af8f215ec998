/*
 * Returns a result code, a message and one nested LHBGoldNews item, written under tags 0, 1 and 2.
 * The code and message come before the payload in the encoded layout, even though the fields are
 * declared in a different order.
 */
using LANBENOR.Core.Protocol;
using System;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class LHBGoldNewsRsp : ProtocolStruct
    {
        private int retCode;
        private LHBGoldNews news;
        private string retMsg = String.Empty;
        public int iRetCode
        {
            get { return retCode; }
            set { retCode = value; }
        }

        public string sRetMsg
        {
            get { return retMsg; }
            set { retMsg = value; }
        }

        public LHBGoldNews stLHBNews
        {
            get { return news; }
            set { news = value; }
        }
      
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.iRetCode, 0);
            _os.Write(this.sRetMsg, 1);
            // The cast selects the ProtocolStruct overload of Write, so the news item is written
            // as a nested struct.
            _os.Write((ProtocolStruct)this.stLHBNews, 2);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.iRetCode = _is.Read(this.iRetCode, 0, false);
            this.sRetMsg = _is.Read(this.sRetMsg, 1, false);
            // Read is given only the tag for the nested item, so the field takes the returned
            // LHBGoldNews regardless of its prior value.
            this.stLHBNews = _is.Read<LHBGoldNews>(2, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.iRetCode, "iRetCode");
            _ds.Display(this.sRetMsg, "sRetMsg");
            _ds.Display<LHBGoldNews>(this.stLHBNews, "stLHBNews");
        }
    }
}
