/*
 * Holds a number string plus sProvice, sCity and sCarreier under tags 0 to 3 in that order.
 * WriteTo, ReadFrom and Display each walk the fields in that same sequence.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
	public sealed class PhoneLocation : ProtocolStruct
    {
		public PhoneLocation()
		{
		}
        /// <summary>
        /// Every field defaults to the empty string, so a new instance encodes four empty strings
        /// until callers fill it.
        /// </summary>
        string _sNumber = string.Empty;
        public string sNumber
        {
            get { return _sNumber; }
            set { _sNumber = value; }
        }
        string _sProvice = string.Empty;
        public string sProvice
        {
            get { return _sProvice; }
            set { _sProvice = value; }
        }
        string _sCity = string.Empty;
        public string sCity
        {
            get { return _sCity; }
            set { _sCity = value; }
        }
        string _sCarreier = string.Empty;
        public string sCarreier
        {
            get { return _sCarreier; }
            set { _sCarreier = value; }
        }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.sNumber, 0);
            _os.Write(this.sProvice, 1);
            _os.Write(this.sCity, 2);
            _os.Write(this.sCarreier, 3);

        }
        /// <summary>
        /// Each Read gets the field's current value and its tag, and the result replaces the field.
        /// The tags must stay aligned with WriteTo, so tag 3 always lands in sCarreier.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            sNumber = _is.Read(sNumber, 0, false);
            sProvice = _is.Read(sProvice, 1, false);
            sCity = _is.Read(sCity, 2, false);
            sCarreier = _is.Read(sCarreier, 3, false);

        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.sNumber, "sNumber");
            _ds.Display(this.sProvice, "sProvice");
            _ds.Display(this.sCity, "sCity");
            _ds.Display(this.sCarreier, "sCarreier");
        }
    }
}
