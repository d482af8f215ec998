/*
 * Carries a single int, iTotalUser, under tag 0. WriteTo writes it, ReadFrom reads it back into
 * the property, and Display appends it to a StringBuilder.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	public sealed class DtPriviUserCount :  ProtocolStruct 
	{
		
		private int _iTotalUser;

		public DtPriviUserCount()
		{
		}

		public int iTotalUser
		{
			get
			{
				return _iTotalUser;
			}
			set
			{
				_iTotalUser = value;
			}
				
		}

		public override void WriteTo(ProtocolEncodeStream es) 
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(iTotalUser, 0);
		
		}

		/// <summary>
		/// The property starts at 0, and its current value is what Read receives for tag 0.
		/// </summary>
		public override void ReadFrom(ProtocolDecodeStream _is) 
		{
			this.iTotalUser = _is.Read(this.iTotalUser, 0, false);
		}
		public override void Display(StringBuilder _os, int _level) 
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(iTotalUser, l.ej(1628050179));
		}	
	}
}
