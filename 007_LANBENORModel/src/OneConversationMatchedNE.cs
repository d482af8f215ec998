/*
 * Holds two maps from a string key to a list of strings, one named for a question and one for an
 * answer. It moves them through the protocol streams under tags 0 and 1, and Display shows them in
 * that order.
 */
namespace LANBENOR.Model
{
    using LANBENOR.Core.Protocol;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Text;

    public sealed class OneConversationMatchedNE : ProtocolStruct
    {
        /// <summary>
        /// Both maps start null. The setters store the given reference rather than a copy, so later
        /// edits by the caller show through.
        /// </summary>
        private Dictionary<string, List<string>> _mapMatchedNEInQuestion;
        private Dictionary<string, List<string>> _mapMatchedNEInAnswer;

        public Dictionary<string, List<string>> mapMatchedNEInQuestion
        {
            get
            {
                return this._mapMatchedNEInQuestion;
            }
            set
            {
                this._mapMatchedNEInQuestion = value;
            }
        }

        public Dictionary<string, List<string>> mapMatchedNEInAnswer
        {
            get
            {
                return this._mapMatchedNEInAnswer;
            }
            set
            {
                this._mapMatchedNEInAnswer = value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream stream1 = new ProtocolEncodeStream(es);
            // Both maps use the two-type Write overload with List<string> as the value type, which
            // ReadFrom must repeat for tags 0 and 1.
            stream1.Write<string, List<string>>(this.mapMatchedNEInQuestion, 0);
            stream1.Write<string, List<string>>(this.mapMatchedNEInAnswer, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Only tag 0 is read with true as the flag, while tag 1 uses false, so the decoder is
            // not called alike for the two maps.
            this.mapMatchedNEInQuestion = _is.Read<string, List<string>>(this.mapMatchedNEInQuestion, 0, true);
            this.mapMatchedNEInAnswer = _is.Read<string, List<string>>(this.mapMatchedNEInAnswer, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer1 = new ProtocolDisplayer(_os, _level);
            displayer1.Display<string, List<string>>(this.mapMatchedNEInQuestion, l.ej(1628080064));
            displayer1.Display<string, List<string>>(this.mapMatchedNEInAnswer, l.ej(1628080035));
        }
    }
}
