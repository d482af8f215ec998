/*
 * Holds ten values (four ints, four strings and two bools) and moves them through the tagged
 * protocol. WriteTo writes each field under a fixed tag from 0 to 9. ReadFrom reads the same tags
 * back into the properties. Display appends the fields to a StringBuilder in that same order. The
 * three methods share only the backing fields, so a field that is added or retagged must change in
 * all three with the same number.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	public sealed class DtMemberFeeItem :  ProtocolStruct 
	{
		
		private int _iMonthNum;
		
		private int _iAvgMoney;
		
		private int _iTotalMoney;
		
		private int _iUnit;
		
		/// <summary>
		/// The string fields start as string.Empty, not null, so a new instance has non-null text
		/// for tags 4, 5, 8 and 9 before any setter runs.
		/// </summary>
		private string _sDesc = string.Empty;
		
		private string _sTag = string.Empty;
		
		private bool _bLineCrossed;
		
		private bool _bDefaultChoosed;
		
		private string _sSubjectName = string.Empty;
		
		private string _sSubjectId = string.Empty;

		public DtMemberFeeItem()
		{
		}

		public int iMonthNum
		{
			get
			{
				return _iMonthNum;
			}
			set
			{
				_iMonthNum = value;
			}
				
		}

		public int iAvgMoney
		{
			get
			{
				return _iAvgMoney;
			}
			set
			{
				_iAvgMoney = value;
			}
				
		}

		public int iTotalMoney
		{
			get
			{
				return _iTotalMoney;
			}
			set
			{
				_iTotalMoney = value;
			}
				
		}

		public int iUnit
		{
			get
			{
				return _iUnit;
			}
			set
			{
				_iUnit = value;
			}
				
		}

		public string sDesc
		{
			get
			{
				return _sDesc;
			}
			set
			{
				_sDesc = value;
			}
				
		}

		public string sTag
		{
			get
			{
				return _sTag;
			}
			set
			{
				_sTag = value;
			}
				
		}

		public bool bLineCrossed
		{
			get
			{
				return _bLineCrossed;
			}
			set
			{
				_bLineCrossed = value;
			}
				
		}

		public bool bDefaultChoosed
		{
			get
			{
				return _bDefaultChoosed;
			}
			set
			{
				_bDefaultChoosed = value;
			}
				
		}

		public string sSubjectName
		{
			get
			{
				return _sSubjectName;
			}
			set
			{
				_sSubjectName = value;
			}
				
		}

		public string sSubjectId
		{
			get
			{
				return _sSubjectId;
			}
			set
			{
				_sSubjectId = value;
			}
				
		}

		/// <summary>
		/// Wraps the caller's stream in a new ProtocolEncodeStream and writes each property with
		/// its tag. Each tag here must equal the one ReadFrom uses for the same field.
		/// </summary>
		public override void WriteTo(ProtocolEncodeStream es) 
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(iMonthNum, 0);
			_os.Write(iAvgMoney, 1);
			_os.Write(iTotalMoney, 2);
			_os.Write(iUnit, 3);
			_os.Write(sDesc, 4);
			_os.Write(sTag, 5);
			_os.Write(bLineCrossed, 6);
			_os.Write(bDefaultChoosed, 7);
			_os.Write(sSubjectName, 8);
			_os.Write(sSubjectId, 9);
		
		}

		public override void ReadFrom(ProtocolDecodeStream _is) 
		{
			// Each Read gets the property's current value, whose type picks the matching Read
			// overload, and the returned value replaces the property.
			this.iMonthNum = _is.Read(this.iMonthNum, 0, false);
			this.iAvgMoney = _is.Read(this.iAvgMoney, 1, false);
			this.iTotalMoney = _is.Read(this.iTotalMoney, 2, false);
			this.iUnit = _is.Read(this.iUnit, 3, false);
			this.sDesc = _is.Read(this.sDesc, 4, false);
			this.sTag = _is.Read(this.sTag, 5, false);
			// The bool goes through the object-typed Read, boxed on the way in and cast back on
			// the way out, so a result that is not a bool throws InvalidCastException at the cast.
			this.bLineCrossed = (bool)_is.Read((object)this.bLineCrossed, 6, false);
			this.bDefaultChoosed = (bool)_is.Read((object)this.bDefaultChoosed, 7, false);
			this.sSubjectName = _is.Read(this.sSubjectName, 8, false);
			this.sSubjectId = _is.Read(this.sSubjectId, 9, false);
		}
		/// <summary>
		/// Appends fields 0 to 9 through a ProtocolDisplayer built over the caller's StringBuilder
		/// at the given level. Each field is paired with an l.ej argument.
		/// </summary>
		public override void Display(StringBuilder _os, int _level) 
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(iMonthNum, l.ej(1628049731));
			_ds.Display(iAvgMoney, l.ej(1628049715));
			_ds.Display(iTotalMoney, l.ej(1628068291));
			_ds.Display(iUnit, l.ej(1628049699));
			_ds.Display(sDesc, l.ej(1628064490));
			_ds.Display(sTag, l.ej(1628072539));
			_ds.Display(bLineCrossed, l.ej(1628049687));
			_ds.Display(bDefaultChoosed, l.ej(1628049668));
			_ds.Display(sSubjectName, l.ej(1628068148));
			_ds.Display(sSubjectId, l.ej(1628075265));
		}	
	}
}
