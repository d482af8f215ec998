/*
 * Carries one news item as a string ID and two integer codes, serialized through the
 * ProtocolStruct tag scheme with sNewsID at tag 0, eNewsType at 1 and eSecType at 2. The two
 * e-prefixed members are plain ints here, so any int value is accepted and nothing maps them to a
 * fixed set.
 */
namespace LANBENOR.Model
{
    using LANBENOR.Core.Protocol;
    using System.Runtime.CompilerServices;
    using System.Text;

    public sealed class NewsSimple : ProtocolStruct
    {
        private int _eNewsType;
        private int _eSecType;
        /// <summary>
        /// Starts as an empty string rather than null, so a fresh instance hands a non-null value
        /// to Write and Display unless a caller sets null.
        /// </summary>
        private string _sNewsID = string.Empty;

        public string sNewsID
        {
            get
            {
                return this._sNewsID;
            }
            set
            {
                this._sNewsID = value;
            }
        }

        public int eNewsType
        {
            get
            {
                return this._eNewsType;
            }
            set
            {
                this._eNewsType = value;
            }
        }

        public int eSecType
        {
            get
            {
                return this._eSecType;
            }
            set
            {
                this._eSecType = value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream stream1 = new ProtocolEncodeStream(es);
            stream1.Write(this.sNewsID, 0);
            stream1.Write(this.eNewsType, 1);
            stream1.Write(this.eSecType, 2);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Each read passes the member's current value with its tag. The tags match those in
            // WriteTo one for one, so reordering either method alone breaks the round trip.
            this.sNewsID = _is.Read<string>(this.sNewsID, 0, false);
            this.eNewsType = _is.Read<int>(this.eNewsType, 1, false);
            this.eSecType = _is.Read<int>(this.eSecType, 2, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer1 = new ProtocolDisplayer(_os, _level);
            displayer1.Display(this.sNewsID, l.ej(1628056770));
            displayer1.Display(this.eNewsType, l.ej(1628056756));
            displayer1.Display(this.eSecType, l.ej(1628056740));
        }
    }
}
