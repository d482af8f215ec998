/*
 * Carries a single string, sDtSecCode, as tag 0. WriteTo writes it, ReadFrom reads it back into
 * the property, and Display appends it to a StringBuilder.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	public sealed class DtNameReq :  ProtocolStruct 
	{
		
		private string _sDtSecCode = string.Empty;

		public DtNameReq()
		{
		}

		public string sDtSecCode
		{
			get
			{
				return _sDtSecCode;
			}
			set
			{
				_sDtSecCode = value;
			}
				
		}

		public override void WriteTo(ProtocolEncodeStream es) 
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(sDtSecCode, 0);
		
		}

		/// <summary>
		/// The current value, which is string.Empty on a new instance, is passed in and selects the
		/// string Read overload.
		/// </summary>
		public override void ReadFrom(ProtocolDecodeStream _is) 
		{
			this.sDtSecCode = _is.Read(this.sDtSecCode, 0, false);
		}
		public override void Display(StringBuilder _os, int _level) 
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(sDtSecCode, l.ej(1628065587));
		}	
	}
}
