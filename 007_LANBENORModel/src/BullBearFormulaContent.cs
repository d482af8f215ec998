/*
 * Holds a map of named double parameters and a content string, written under tags 0 and 1 and read
 * back with the same tags. Display prints the map first, then the string.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class BullBearFormulaContent : ProtocolStruct
    {
        public BullBearFormulaContent()
        {
            // Only the string is initialized; the parameter map stays null until decoded or
            // assigned.
            this.sFormulaContent = string.Empty;
        }
        /// <summary>
        /// Handled by the two-type-argument Write, Read and Display overloads, which take string
        /// keys and double values.
        /// </summary>
        public Dictionary<string, double> mFormulaParam { get; set; }

        public string sFormulaContent { get; set; }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write<string, double>(this.mFormulaParam, 0);
            _os.Write(this.sFormulaContent, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.mFormulaParam = _is.Read<string, double>(this.mFormulaParam, 0, false);
            this.sFormulaContent = _is.Read(this.sFormulaContent, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ps = new ProtocolDisplayer(_os, _level);
            _ps.Display<string, double>(this.mFormulaParam, "mFormulaParam");
            _ps.Display(this.sFormulaContent, "sFormulaContent");
        }
    }
}
