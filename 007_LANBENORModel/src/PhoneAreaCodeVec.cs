/*
 * Wraps a list of PhoneAreaCodeInfo entries under tag 0 and passes the whole list to the generic
 * list overloads when encoding, decoding and displaying.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	public sealed class PhoneAreaCodeVec : ProtocolStruct
    {
		public PhoneAreaCodeVec()
		{
		}
        /// <summary>
        /// Starts null until a caller assigns a list or ReadFrom stores the decoded one, so code
        /// reading vCode must allow for null.
        /// </summary>
        System.Collections.Generic.List< LANBENOR.Model.PhoneAreaCodeInfo> _vCode = null;
        public System.Collections.Generic.List< LANBENOR.Model.PhoneAreaCodeInfo> vCode
        {
            get { return _vCode; }
            set { _vCode = value; }
        }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write< LANBENOR.Model.PhoneAreaCodeInfo>(this.vCode, 0);

        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The decoded list replaces whatever vCode held.
            vCode = _is.Read< LANBENOR.Model.PhoneAreaCodeInfo>(vCode, 0, false);

        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display<LANBENOR.Model.PhoneAreaCodeInfo>(this.vCode, "vCode");
        }
    }
}
