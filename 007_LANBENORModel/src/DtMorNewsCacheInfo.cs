/*
 * Wraps one string-keyed dictionary of DtMorNewsItem entries as a single protocol field under tag
 * 0. WriteTo writes it, ReadFrom reads it and Display shows it.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	public sealed class DtMorNewsCacheInfo :  ProtocolStruct 
	{
		
		/// <summary>
		/// Has no initializer, so it is null until set or read. The whole dictionary goes to the
		/// stream as one tagged value.
		/// </summary>
		private Dictionary<string ,DtMorNewsItem> _value;

		public DtMorNewsCacheInfo()
		{
		}

		public Dictionary<string ,DtMorNewsItem> value
		{
			get
			{
				return _value;
			}
			set
			{
				_value = value;
			}
				
		}

		public override void WriteTo(ProtocolEncodeStream es) 
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(value, 0);
		
		}

		public override void ReadFrom(ProtocolDecodeStream _is) 
		{
			this.value = _is.Read(this.value, 0, false);
		}
		public override void Display(StringBuilder _os, int _level) 
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(value, l.ej(1628071876));
		}	
	}
}
