/*
 * Holds six integer counters and moves them through the tagged encoding: WriteTo hands them to the
 * encoder under tags 0 to 5, ReadFrom restores each one from the same tag into the same property,
 * and Display appends them by name to a text dump. All six start at zero and are plain get/set
 * pairs. A value changes only when a caller sets it or ReadFrom decodes it.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class LimitOverView : ProtocolStruct
    {
        private int _iUpLimit = 0;

        private int _iMaxUpLimit = 0;

        private int _iDownLimit = 0;

        private int _iDirectUpLimit = 0;

        private int _iInDirectUpLimit = 0;

        private int _iBrokeLimit = 0;
        
        public LimitOverView()
        {
        }


        public int iUpLimit
        {
            get { return _iUpLimit; }
            set { _iUpLimit = value; }
        }
        public int iMaxUpLimit
        {
            get { return _iMaxUpLimit; }
            set { _iMaxUpLimit = value; }
        }
        public int iDownLimit
        {
            get { return _iDownLimit; }
            set { _iDownLimit = value; }
        }
        public int iDirectUpLimit
        {
            get { return _iDirectUpLimit; }
            set { _iDirectUpLimit = value; }
        }
        public int iInDirectUpLimit
        {
            get { return _iInDirectUpLimit; }
            set { _iInDirectUpLimit = value; }
        }
        public int iBrokeLimit
        {
            get { return _iBrokeLimit; }
            set { _iBrokeLimit = value; }
        }
        
        /// <summary>
        /// Writes the counters in tag order 0 to 5 through an encoder built on es. The tag, not the
        /// call order, pairs each value with its ReadFrom counterpart, so changing a number here
        /// needs the same change in ReadFrom.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.iUpLimit, 0);
            _os.Write(this.iMaxUpLimit, 1);
            _os.Write(this.iDownLimit, 2);
            _os.Write(this.iDirectUpLimit, 3);
            _os.Write(this.iInDirectUpLimit, 4);
            _os.Write(this.iBrokeLimit, 5);
        }
        /// <summary>
        /// Each Read receives the property's current value and its tag, and the result replaces the
        /// property. The tags here must match WriteTo exactly, or a value lands in the wrong
        /// counter; all six share one type, so the compiler cannot catch such a swap.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.iUpLimit = _is.Read(this.iUpLimit, 0, false);
            this.iMaxUpLimit = _is.Read(this.iMaxUpLimit, 1, false);
            this.iDownLimit = _is.Read(this.iDownLimit, 2, false);
            this.iDirectUpLimit = _is.Read(this.iDirectUpLimit, 3, false);
            this.iInDirectUpLimit = _is.Read(this.iInDirectUpLimit, 4, false);
            this.iBrokeLimit = _is.Read(this.iBrokeLimit, 5, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.iUpLimit,  "iUpLimit");
            _ds.Display(this.iMaxUpLimit,  "iMaxUpLimit");
            _ds.Display(this.iDownLimit,  "iDownLimit");
            _ds.Display(this.iDirectUpLimit,  "iDirectUpLimit");
            _ds.Display(this.iInDirectUpLimit,  "iInDirectUpLimit");
            _ds.Display(this.iBrokeLimit,  "iBrokeLimit");
        }

    }
}
