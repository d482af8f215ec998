/*
 * Returns search output as a list of strings, a list of SearchESRst rows, a total count and a
 * related count, under tags 0 to 3. WriteTo and ReadFrom process them in that order, and Display
 * prints each with a fixed label. The class does no counting itself: iTotalNum and iRelaNum hold
 * whatever was set or decoded, apart from how many rows vtSearchESRst holds.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class SearchESRsp : ProtocolStruct
    {
        /// <summary>
        /// Starts null, as does the result list; after ReadFrom they hold whatever the stream
        /// supplied for tags 0 and 1.
        /// </summary>
        private System.Collections.Generic.List<string> fields;
        private System.Collections.Generic.List<SearchESRst> results;
        /// <summary>
        /// Counts are kept apart from the list lengths; for example a reply can carry 10 rows in
        /// vtSearchESRst while iTotalNum reports 250, and nothing here checks or derives one from
        /// the other.
        /// </summary>
        private int totalNum;
        private int relaNum;
        public SearchESRsp()
        {
        }
        public System.Collections.Generic.List<string> vtField
        {
            get
            {
                return this.fields;
            }
            set
            {
                this.fields = value;
            }
        }
        public System.Collections.Generic.List<SearchESRst> vtSearchESRst
        {
            get
            {
                return this.results;
            }
            set
            {
                this.results = value;
            }
        }
        public int iTotalNum
        {
            get
            {
                return this.totalNum;
            }
            set
            {
                this.totalNum = value;
            }
        }
        public int iRelaNum
        {
            get
            {
                return this.relaNum;
            }
            set
            {
                this.relaNum = value;
            }
        }
        /// <summary>
        /// Lists come first at tags 0 and 1, then the two int counts at 2 and 3.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream mem_ProtocolEncodeStream = new ProtocolEncodeStream(es);
            mem_ProtocolEncodeStream.Write(vtField, 0);
            mem_ProtocolEncodeStream.Write(vtSearchESRst, 1);
            mem_ProtocolEncodeStream.Write(iTotalNum, 2);
            mem_ProtocolEncodeStream.Write(iRelaNum, 3);
        }
        /// <summary>
        /// Reads mirror WriteTo tag for tag; the result list read passes the current list so the
        /// List&lt;SearchESRst&gt; overload is used.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.vtField = _is.Read(this.vtField, 0, false);
            this.vtSearchESRst = _is.Read(this.vtSearchESRst, 1, false);
            this.iTotalNum = _is.Read(this.iTotalNum, 2, false);
            this.iRelaNum = _is.Read(this.iRelaNum, 3, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(this.vtField, "" + "\x575b\x709a\x56b3\x59d8\x709a");
            displayer.Display(this.vtSearchESRst, "" + "\x5863\x6b3d\x59d2\x873e");
            displayer.Display(this.iTotalNum, "" + "\x59d8\x760e\x59d5\x706c\x5b5b\x59d2");
            displayer.Display(this.iRelaNum, "" + "\x599c\x59d8\x599a\x59d5\x706c\x5b5b\x59d2");
        }
    }
}
