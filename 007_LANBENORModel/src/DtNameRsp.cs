/*
 * Carries a single string, sUtf8Name, as tag 0. WriteTo writes it, ReadFrom replaces the property
 * with the value read, and Display appends it to a StringBuilder.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	public sealed class DtNameRsp :  ProtocolStruct 
	{
		
		private string _sUtf8Name = string.Empty;

		public DtNameRsp()
		{
		}

		public string sUtf8Name
		{
			get
			{
				return _sUtf8Name;
			}
			set
			{
				_sUtf8Name = value;
			}
				
		}

		public override void WriteTo(ProtocolEncodeStream es) 
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(sUtf8Name, 0);
		
		}

		/// <summary>
		/// Tag 0 here must match WriteTo. The current value is passed in and selects the string
		/// overload.
		/// </summary>
		public override void ReadFrom(ProtocolDecodeStream _is) 
		{
			this.sUtf8Name = _is.Read(this.sUtf8Name, 0, false);
		}
		public override void Display(StringBuilder _os, int _level) 
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(sUtf8Name, l.ej(1628051055));
		}	
	}
}
