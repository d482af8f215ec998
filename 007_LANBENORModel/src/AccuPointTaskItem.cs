/*
 * Holds one entry of eight fields: four ints at tags 0, 4, 5 and 7, and four strings at tags 1, 2,
 * 3 and 6. Display, ReadFrom and WriteTo visit the tags in ascending order. The constructor gives
 * only the four strings a starting value.
 */
namespace LANBENOR.Model
{
    using LANBENOR.Core.Protocol;
    using System.Text;

    public sealed class AccuPointTaskItem : ProtocolStruct
    {
        /// <summary>
        /// Each string property starts empty. The four int properties keep their zero default.
        /// </summary>
        public AccuPointTaskItem()
        {
            this.sName = string.Empty;
            this.sDesc = string.Empty;
            this.sSkipUrl = string.Empty;
            this.sIcon = string.Empty;
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(this.iType, l.ej(1628063021));
            displayer.Display(this.sName, l.ej(1628063546));
            displayer.Display(this.sDesc, l.ej(1628064490));
            displayer.Display(this.sSkipUrl, l.ej(1628063534));
            displayer.Display(this.iGetPoints, l.ej(1628063519));
            displayer.Display(this.iTimesLimit, l.ej(1628063502));
            displayer.Display(this.sIcon, l.ej(1628063740));
            displayer.Display(this.iMemberPoints, l.ej(1628063728));
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Tags 0 to 7 here are the same as in WriteTo, and iMemberPoints at tag 7 is the last
            // field read.
            this.iType = _is.Read(this.iType, 0, false);
            this.sName = _is.Read(this.sName, 1, false);
            this.sDesc = _is.Read(this.sDesc, 2, false);
            this.sSkipUrl = _is.Read(this.sSkipUrl, 3, false);
            this.iGetPoints = _is.Read(this.iGetPoints, 4, false);
            this.iTimesLimit = _is.Read(this.iTimesLimit, 5, false);
            this.sIcon = _is.Read(this.sIcon, 6, false);
            this.iMemberPoints = _is.Read(this.iMemberPoints, 7, false);
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            // All eight writes share this local stream built on es, in the same tag order as
            // ReadFrom.
            ProtocolEncodeStream stream = new ProtocolEncodeStream(es);
            stream.Write(this.iType, 0);
            stream.Write(this.sName, 1);
            stream.Write(this.sDesc, 2);
            stream.Write(this.sSkipUrl, 3);
            stream.Write(this.iGetPoints, 4);
            stream.Write(this.iTimesLimit, 5);
            stream.Write(this.sIcon, 6);
            stream.Write(this.iMemberPoints, 7);
        }

        public int iType { get; set; }

        public string sName { set; get; }

        public string sDesc { set; get; }

        public string sSkipUrl { set; get; }

        public int iGetPoints { set; get; }

        public int iTimesLimit { set; get; }

        public string sIcon { set; get; }

        public int iMemberPoints { set; get; }
    }
}
