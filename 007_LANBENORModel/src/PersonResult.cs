/*
 * Wraps a list of PersonInfo query results under tag 1. Encoding, decoding and display each hand
 * the whole list to the generic list overloads of the stream and displayer classes.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	/// <summary>
	/// 查询结果
	/// </summary>
	public sealed class PersonResult : ProtocolStruct
    {
		public PersonResult()
		{
		}
        /// <summary>
        /// Starts null, so WriteTo and Display receive a null list until a caller assigns one or
        /// ReadFrom assigns its result.
        /// </summary>
        System.Collections.Generic.List< LANBENOR.Model.PersonInfo> _vtPersonInfo = null;
        public System.Collections.Generic.List< LANBENOR.Model.PersonInfo> vtPersonInfo
        {
            get { return _vtPersonInfo; }
            set { _vtPersonInfo = value; }
        }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write< LANBENOR.Model.PersonInfo>(this.vtPersonInfo, 1);

        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The list read back goes into the property and replaces any list it held before.
            vtPersonInfo = _is.Read< LANBENOR.Model.PersonInfo>(vtPersonInfo, 1, false);

        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display<LANBENOR.Model.PersonInfo>(this.vtPersonInfo, "vtPersonInfo");
        }
    }
}
