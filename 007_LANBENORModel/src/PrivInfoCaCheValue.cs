/*
 * Wraps a list of PrivInfo entries in a single field named value. The list is written and read
 * under tag 0 and displayed under the name value.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
	public sealed class PrivInfoCaCheValue : ProtocolStruct
	{
		public PrivInfoCaCheValue()
		{
		}
		/// <summary>
		/// value
		/// </summary>
		private List<PrivInfo> _value;
		/// <summary>
		/// The list starts as null. Inside the setter, the keyword value refers to the assigned
		/// argument, not to this property.
		/// </summary>
		public List<PrivInfo> value
		{
			get { return _value;}
			set { _value = value;}
		}
		
		public override void WriteTo(ProtocolEncodeStream es)
		{
			var _os = new ProtocolEncodeStream(es);
			_os.Write(value, 0);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			value = _is.Read(value, 0, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			var _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(value, "value");
		}
	}
}
