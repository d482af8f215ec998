/*
 * Protocol struct for a concept linked to a stock, holding its code and name. Both are written,
 * read and displayed in that order.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    /// A concept (theme) a pushed stock was linked by: its code and name.
    /// </summary>
    public sealed class ConceptInfo : ProtocolStruct
    {
        /// <summary>
        /// Backing fields start empty, so an instance that was never read still writes and displays
        /// empty strings instead of null.
        /// </summary>
        private string _ConCode = string.Empty;
        private string _ConName = string.Empty;

        public string ConCode
        {
            get { return _ConCode; }
            set { _ConCode = value; }
        }
        public string ConName
        {
            get { return _ConName; }
            set { _ConName = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            // Code goes under tag 0 and name under tag 1.
            _os.Write(this.ConCode, 0);
            _os.Write(this.ConName, 1);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Tags must match WriteTo, 0 for the code and 1 for the name, or the two values would
            // swap on reading.
            this.ConCode = _is.Read(this.ConCode, 0, false);
            this.ConName = _is.Read(this.ConName, 1, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.ConCode, "ConCode");
            _ds.Display(this.ConName, "ConName");
        }
    }
}
