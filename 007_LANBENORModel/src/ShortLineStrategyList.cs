/*
 * Wraps a list of ShortLineStrategy records as one protocol struct, written, read and displayed
 * under the single tag 0.
 */
using System.Text;
using System.Collections.Generic;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class ShortLineStrategyList : ProtocolStruct
    {
        /// <summary>
        /// Starts null, unlike the empty strings in the record type, so callers must create a list
        /// before adding to it.
        /// </summary>
        private List<LANBENOR.Model.ShortLineStrategy> vShortLineStrategy_ = null;
        public ShortLineStrategyList()
        {
        }
        public List<LANBENOR.Model.ShortLineStrategy> vShortLineStrategy { get { return vShortLineStrategy_; } set { vShortLineStrategy_ = value; } }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            var os = new ProtocolEncodeStream(es);
            os.Write(this.vShortLineStrategy, 0);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.vShortLineStrategy = _is.Read(this.vShortLineStrategy, 0, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(this.vShortLineStrategy, "vShortLineStrategy");
        }
    }
}
