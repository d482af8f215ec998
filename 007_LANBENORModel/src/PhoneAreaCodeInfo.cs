/*
 * Describes one phone area code entry as province, city, county and code strings, written and read
 * under tags 0 through 3 in that order. PhoneAreaCodeVec holds a list of these and passes the list
 * to the generic Write and Read overloads, which take in entries of this type.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
	public sealed class PhoneAreaCodeInfo : ProtocolStruct
    {
		public PhoneAreaCodeInfo()
		{
		}
        string _sProvince = string.Empty;
        public string sProvince
        {
            get { return _sProvince; }
            set { _sProvince = value; }
        }
        string _sCity = string.Empty;
        public string sCity
        {
            get { return _sCity; }
            set { _sCity = value; }
        }
        string _sCounty = string.Empty;
        public string sCounty
        {
            get { return _sCounty; }
            set { _sCounty = value; }
        }
        string _sCode = string.Empty;
        public string sCode
        {
            get { return _sCode; }
            set { _sCode = value; }
        }
        /// <summary>
        /// Four fields go out under tags 0 to 3, and the decoder relies on the same numbering, so a
        /// new field needs an unused tag, such as 4, in both methods.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.sProvince, 0);
            _os.Write(this.sCity, 1);
            _os.Write(this.sCounty, 2);
            _os.Write(this.sCode, 3);

        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            sProvince = _is.Read(sProvince, 0, false);
            sCity = _is.Read(sCity, 1, false);
            sCounty = _is.Read(sCounty, 2, false);
            sCode = _is.Read(sCode, 3, false);

        }
        public override void Display(StringBuilder _os, int _level)
        {
            // The four fields are printed in wire order with their names at the caller's level.
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.sProvince, "sProvince");
            _ds.Display(this.sCity, "sCity");
            _ds.Display(this.sCounty, "sCounty");
            _ds.Display(this.sCode, "sCode");
        }
    }
}
