/*
 * Identifies one security by a code and a name as a ProtocolStruct. WriteTo encodes sDtSecCode at
 * tag 0 and sSecName at tag 1, ReadFrom decodes the same tags into the same properties, and
 * Display prints both by name. SecurityShareholderPair in this document carries lists of it.
 */
namespace LANBENOR.Model
{
    using LANBENOR.Core.Protocol;
    using System.Text;

    public sealed class Security : ProtocolStruct
    {
        /// <summary>
        /// Both strings default to string.Empty, so a new instance sends empty text rather than
        /// null for tags 0 and 1.
        /// </summary>
        private string sDtSecCodeField = string.Empty;
        private string sSecNameField = string.Empty;
        public Security()
        {
        }

        public string sDtSecCode
        {
            get
            {
                return this.sDtSecCodeField;
            }
            set
            {
                this.sDtSecCodeField = value;
            }
        }

        public string sSecName
        {
            get
            {
                return this.sSecNameField;
            }
            set
            {
                this.sSecNameField = value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {

            ProtocolEncodeStream stream = new ProtocolEncodeStream(es);
            stream.Write(this.sDtSecCode, 0);
            stream.Write(this.sSecName, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.sDtSecCode = _is.Read(this.sDtSecCode, 0, false);
            this.sSecName = _is.Read(this.sSecName, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(this.sDtSecCode, "sDtSecCode");
            displayer.Display(this.sSecName, "sSecName");
        }
    }
}
