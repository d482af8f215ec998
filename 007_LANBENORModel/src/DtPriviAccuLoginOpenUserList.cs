/*
 * Carries one list of ints, vAccountId, under tag 0. WriteTo writes it whole, ReadFrom reads it
 * back into the property, and Display appends it.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	public sealed class DtPriviAccuLoginOpenUserList :  ProtocolStruct 
	{
		
		/// <summary>
		/// Null until assigned or read. These are int elements, while DtPayOrderInfo keeps its
		/// iAccountId in a long with UInt32 encoding.
		/// </summary>
		private List<int> _vAccountId;

		public DtPriviAccuLoginOpenUserList()
		{
		}

		public List<int> vAccountId
		{
			get
			{
				return _vAccountId;
			}
			set
			{
				_vAccountId = value;
			}
				
		}

		public override void WriteTo(ProtocolEncodeStream es) 
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(vAccountId, 0);
		
		}

		public override void ReadFrom(ProtocolDecodeStream _is) 
		{
			this.vAccountId = _is.Read(this.vAccountId, 0, false);
		}
		public override void Display(StringBuilder _os, int _level) 
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(vAccountId, l.ej(1628051727));
		}	
	}
}
