/*
 * Carries one int and two long values through the tagged protocol. WriteTo writes tags 0 to 2,
 * ReadFrom reads the same tags back into the properties, and Display appends them in that order.
 * Both longs use the plain long overloads, not the UInt32 calls seen elsewhere.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	public sealed class DtMemberInfo :  ProtocolStruct 
	{
		
		private int _iMemberType;
		
		private long _lMemberStartTime;
		
		private long _lMemberEndTime;

		public DtMemberInfo()
		{
		}

		public int iMemberType
		{
			get
			{
				return _iMemberType;
			}
			set
			{
				_iMemberType = value;
			}
				
		}

		public long lMemberStartTime
		{
			get
			{
				return _lMemberStartTime;
			}
			set
			{
				_lMemberStartTime = value;
			}
				
		}

		public long lMemberEndTime
		{
			get
			{
				return _lMemberEndTime;
			}
			set
			{
				_lMemberEndTime = value;
			}
				
		}

		public override void WriteTo(ProtocolEncodeStream es) 
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(iMemberType, 0);
			_os.Write(lMemberStartTime, 1);
			_os.Write(lMemberEndTime, 2);
		
		}

		/// <summary>
		/// Tags 0, 1 and 2 must stay in step with WriteTo. Each Read is given the current value, so
		/// the int or long overload is chosen by its type.
		/// </summary>
		public override void ReadFrom(ProtocolDecodeStream _is) 
		{
			this.iMemberType = _is.Read(this.iMemberType, 0, false);
			this.lMemberStartTime = _is.Read(this.lMemberStartTime, 1, false);
			this.lMemberEndTime = _is.Read(this.lMemberEndTime, 2, false);
		}
		public override void Display(StringBuilder _os, int _level) 
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(iMemberType, l.ej(1628049902));
			_ds.Display(lMemberStartTime, l.ej(1628063331));
			_ds.Display(lMemberEndTime, l.ej(1628063308));
		}	
	}
}
