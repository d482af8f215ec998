/*
 * Holds one signal record for a security, fifteen fields in all under tags 0 to 14. These are a
 * code and a name, current and close prices, a trade count, several ratio floats, hold days, an
 * int date, an int type, chosen and next-signal prices, and a max retrace value. WriteTo, ReadFrom
 * and Display walk the fields in the same order, and every tag read matches the tag written for
 * that property. No value is computed here; every field is stored as given.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
	public sealed class ThreeStepSignal : ProtocolStruct
	{
		string _sSecCode = string.Empty;

		string _sSecName = string.Empty;

		float _fNow;

		float _fClose;

		int _iTradeTimes;

		float _fProfitRatio;

		float _fYearSuccRatio;

		int _iHoldDays;

		/// <summary>
		/// iDate is a plain int, and this class applies and checks no date format.
		/// </summary>
		int _iDate;

		/// <summary>
		/// iType is an int code, and this class gives its values no meaning.
		/// </summary>
		int _iType;

		float _fYearProfitRatio;

		float _fChosenPrice;

		float _fNextSignalPrice;

		float _fAvgProfitRatio;

		float _fMaxRetrace;

		public ThreeStepSignal() 
		{
		}

		public string sSecCode
		{
			get
			{
				return _sSecCode;
			}
			set
			{
				_sSecCode = value;
			}
		}
		public string sSecName
		{
			get
			{
				return _sSecName;
			}
			set
			{
				_sSecName = value;
			}
		}
		public float fNow
		{
			get
			{
				return _fNow;
			}
			set
			{
				_fNow = value;
			}
		}
		public float fClose
		{
			get
			{
				return _fClose;
			}
			set
			{
				_fClose = value;
			}
		}
		public int iTradeTimes
		{
			get
			{
				return _iTradeTimes;
			}
			set
			{
				_iTradeTimes = value;
			}
		}
		public float fProfitRatio
		{
			get
			{
				return _fProfitRatio;
			}
			set
			{
				_fProfitRatio = value;
			}
		}
		public float fYearSuccRatio
		{
			get
			{
				return _fYearSuccRatio;
			}
			set
			{
				_fYearSuccRatio = value;
			}
		}
		public int iHoldDays
		{
			get
			{
				return _iHoldDays;
			}
			set
			{
				_iHoldDays = value;
			}
		}
		public int iDate
		{
			get
			{
				return _iDate;
			}
			set
			{
				_iDate = value;
			}
		}
		public int iType
		{
			get
			{
				return _iType;
			}
			set
			{
				_iType = value;
			}
		}
		public float fYearProfitRatio
		{
			get
			{
				return _fYearProfitRatio;
			}
			set
			{
				_fYearProfitRatio = value;
			}
		}
		public float fChosenPrice
		{
			get
			{
				return _fChosenPrice;
			}
			set
			{
				_fChosenPrice = value;
			}
		}
		public float fNextSignalPrice
		{
			get
			{
				return _fNextSignalPrice;
			}
			set
			{
				_fNextSignalPrice = value;
			}
		}
		public float fAvgProfitRatio
		{
			get
			{
				return _fAvgProfitRatio;
			}
			set
			{
				_fAvgProfitRatio = value;
			}
		}
		public float fMaxRetrace
		{
			get
			{
				return _fMaxRetrace;
			}
			set
			{
				_fMaxRetrace = value;
			}
		}

		public override void WriteTo(ProtocolEncodeStream es)
		{
			// Tags run from 0 to 14 in declaration order with no gaps. A new field would take tag
			// 15 and needs the same tag in ReadFrom; for example, fMaxRetrace is 14 on both sides.
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(sSecCode, 0);
			_os.Write(sSecName, 1);
			_os.Write(fNow, 2);
			_os.Write(fClose, 3);
			_os.Write(iTradeTimes, 4);
			_os.Write(fProfitRatio, 5);
			_os.Write(fYearSuccRatio, 6);
			_os.Write(iHoldDays, 7);
			_os.Write(iDate, 8);
			_os.Write(iType, 9);
			_os.Write(fYearProfitRatio, 10);
			_os.Write(fChosenPrice, 11);
			_os.Write(fNextSignalPrice, 12);
			_os.Write(fAvgProfitRatio, 13);
			_os.Write(fMaxRetrace, 14);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// Each read passes the property's present value and its tag, then assigns back
			// whatever Read returns.
			sSecCode = _is.Read(sSecCode, 0, false);
			sSecName = _is.Read(sSecName, 1, false);
			fNow = _is.Read(fNow, 2, false);
			fClose = _is.Read(fClose, 3, false);
			iTradeTimes = _is.Read(iTradeTimes, 4, false);
			fProfitRatio = _is.Read(fProfitRatio, 5, false);
			fYearSuccRatio = _is.Read(fYearSuccRatio, 6, false);
			iHoldDays = _is.Read(iHoldDays, 7, false);
			iDate = _is.Read(iDate, 8, false);
			iType = _is.Read(iType, 9, false);
			fYearProfitRatio = _is.Read(fYearProfitRatio, 10, false);
			fChosenPrice = _is.Read(fChosenPrice, 11, false);
			fNextSignalPrice = _is.Read(fNextSignalPrice, 12, false);
			fAvgProfitRatio = _is.Read(fAvgProfitRatio, 13, false);
			fMaxRetrace = _is.Read(fMaxRetrace, 14, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			// Labels mirror the property names. Display only prints and never changes a field.
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(sSecCode, "sSecCode");
			_ds.Display(sSecName, "sSecName");
			_ds.Display(fNow, "fNow");
			_ds.Display(fClose, "fClose");
			_ds.Display(iTradeTimes, "iTradeTimes");
			_ds.Display(fProfitRatio, "fProfitRatio");
			_ds.Display(fYearSuccRatio, "fYearSuccRatio");
			_ds.Display(iHoldDays, "iHoldDays");
			_ds.Display(iDate, "iDate");
			_ds.Display(iType, "iType");
			_ds.Display(fYearProfitRatio, "fYearProfitRatio");
			_ds.Display(fChosenPrice, "fChosenPrice");
			_ds.Display(fNextSignalPrice, "fNextSignalPrice");
			_ds.Display(fAvgProfitRatio, "fAvgProfitRatio");
			_ds.Display(fMaxRetrace, "fMaxRetrace");
		}
	}
}
