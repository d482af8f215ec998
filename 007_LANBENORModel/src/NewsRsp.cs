/*
 * Holds a NewsList, an integer status and a string for the next news ID, and moves them to and
 * from the tagged protocol streams through the ProtocolStruct overrides. WriteTo and ReadFrom use
 * tags 0, 1 and 2 for the same three members, and Display lists them in that order. A new member
 * needs a fresh tag in both methods.
 */
namespace LANBENOR.Model
{
    using LANBENOR.Core.Protocol;
    using System.Runtime.CompilerServices;
    using System.Text;

    public sealed class NewsRsp : ProtocolStruct
    {
        /// <summary>
        /// Starts null and is filled only by the setter or by ReadFrom.
        /// </summary>
        private NewsList _stNewsList;
        private int _iStatus;
        private string _sNextNewsID = string.Empty;

        public NewsList stNewsList
        {
            get
            {
                return this._stNewsList;
            }
            set
            {
                this._stNewsList = value;
            }
        }

        public int iStatus
        {
            get
            {
                return this._iStatus;
            }
            set
            {
                this._iStatus = value;
            }
        }

        public string sNextNewsID
        {
            get
            {
                return this._sNextNewsID;
            }
            set
            {
                this._sNextNewsID = value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream stream1 = new ProtocolEncodeStream(es);
            // The nested list goes out under tag 0, and ReadFrom must read tag 0 back as a
            // NewsList for a round trip to line up.
            stream1.Write(this.stNewsList, 0);
            stream1.Write(this.iStatus, 1);
            stream1.Write(this.sNextNewsID, 2);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Unlike the two reads below it, this struct read gets no current value, so the field
            // is replaced by whatever the call returns.
            this.stNewsList = _is.Read<NewsList>(0, false);
            this.iStatus = _is.Read<int>(this.iStatus, 1, false);
            this.sNextNewsID = _is.Read<string>(this.sNextNewsID, 2, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer1 = new ProtocolDisplayer(_os, _level);
            displayer1.Display<NewsList>(this.stNewsList, l.ej(1628079373));
            displayer1.Display(this.iStatus, l.ej(1628064659));
            displayer1.Display(this.sNextNewsID, l.ej(1628050799));
        }
    }
}
