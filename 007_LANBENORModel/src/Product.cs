/*
 * Holds one name string as tag 0 of a protocol struct, read, written and displayed on its own.
 */
namespace LANBENOR.Model
{
    using LANBENOR.Core.Protocol;
    using System.Text;

    public sealed class Product : ProtocolStruct
    {
        /// <summary>
        /// Starts as string.Empty rather than null, and ReadFrom passes that current value into
        /// Read for tag 0.
        /// </summary>
        private string _sName = string.Empty;

        public string sName
        {
            get
            {
                return this._sName;
            }
            set
            {
                this._sName = value;
            }
        }

        public override void Display(StringBuilder _os, int _level)
        {
            new ProtocolDisplayer(_os, _level).Display(this.sName, "sName");
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.sName = _is.Read(this.sName, 0, false);
        }

        public override void WriteTo(ProtocolEncodeStream _os)
        {
            new ProtocolEncodeStream(_os).Write(this.sName, 0);
        }
    }
}
