/*
 * Pairs two strings, sDay and sProgress. They are written under tags 0 and 1, read back from the
 * same tags and displayed in that order.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class AdditionProgress : ProtocolStruct
    {
        public AdditionProgress()
        {
        }

        public string sDay
        {
            get
            {
                return this.day;
            }
            set
            {
                this.day = value;
            }
        }

        public string sProgress
        {
            get
            {
                return this.progress;
            }
            set
            {
                this.progress = value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream stream = new ProtocolEncodeStream(es);
            stream.Write(this.sDay, 0);
            stream.Write(this.sProgress, 1);
        }

        /// <summary>
        /// Reads tag 0 into sDay and tag 1 into sProgress, matching WriteTo; the current values are
        /// passed to Read and replaced by its results.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.sDay = _is.Read(this.sDay, 0, false);
            this.sProgress = _is.Read(this.sProgress, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(this.sDay, l.ej(1628062258));
            displayer.Display(this.sProgress, l.ej(1628062247));
        }

        /// <summary>
        /// Both strings start as string.Empty, so a new instance encodes two empty strings rather
        /// than nulls. Nothing in this class parses or checks their format.
        /// </summary>
        private string day = string.Empty;

        private string progress = string.Empty;
    }
}
