/*
 * Holds one record of thirty values (two strings, twenty-four int values from iChange09 to
 * iChangeStop, sIndexCode, two doubles and iDirectChangeMax) and moves it through the protocol
 * layer. WriteTo sends each property with a fixed tag from 0 to 29. ReadFrom fetches the same tags
 * back into the same properties. Display passes each value to ProtocolDisplayer in that order. The
 * tag numbers are the shared contract between the three methods and the encoded data, so a new
 * field needs a new tag used identically in all three.
 */
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
	public sealed class ChangeStatDesc : ProtocolStruct
	{
		/// <summary>
		/// Both strings start empty rather than null, so a new instance reports empty strings and
		/// ReadFrom is handed a non-null current value for tags 0 and 1.
		/// </summary>
		private string _sDate = string.Empty;
		private string _sTime = string.Empty;
		/// <summary>
		/// The twenty-one iChange fields map to tags 2 to 22 in WriteTo and ReadFrom; the encoding
		/// follows the tag passed to each call, not the order in which the fields are declared
		/// here.
		/// </summary>
		private int _iChange09;
		private int _iChange98;
		private int _iChange87;
		private int _iChange76;
		private int _iChange65;
		private int _iChange54;
		private int _iChange43;

		private int _iChange32;

		private int _iChange21;

		private int _iChange10;

		private int _iChange00;

		private int _iChange01;

		private int _iChange12;

		private int _iChange23;

		private int _iChange34;

		private int _iChange45;

		private int _iChange56;

		private int _iChange67;

		private int _iChange78;

		private int _iChange89;

		private int _iChange90;

		/// <summary>
		/// iChangeMax, iChangeMin and iChangeStop take tags 23, 24 and 25; like every int field
		/// here they are 0 until set or read.
		/// </summary>
		private int _iChangeMax;

		private int _iChangeMin;

		private int _iChangeStop;

		/// <summary>
		/// sIndexCode is tag 26 and, like the two date and time strings, starts as an empty string
		/// rather than null.
		/// </summary>
		private string _sIndexCode = string.Empty;

		/// <summary>
		/// The two doubles use tags 27 and 28 and start at 0.0; iDirectChangeMax below is the last
		/// tag, 29.
		/// </summary>
		private double _dIndexPreClose;

		private double _dIndexNow;

		private int _iDirectChangeMax;

		/// <summary>
		/// Every property is a plain pass-through with no validation, so any value, including null
		/// for the strings, goes straight into the field and from there into WriteTo.
		/// </summary>
		public string sDate
		{
			get
			{
				return _sDate;
			}
			set
			{
				_sDate = value;
			}
		}

		public string sTime
		{
			get
			{
				return _sTime;
			}
			set
			{
				_sTime = value;
			}
		}

		public int iChange09
		{
			get
			{
				return _iChange09;
			}
			set
			{
				_iChange09 = value;
			}
		}

		public int iChange98
		{
			get
			{
				return _iChange98;
			}
			set
			{
				_iChange98 = value;
			}
		}

		public int iChange87
		{
			get
			{
				return _iChange87;
			}
			set
			{
				_iChange87 = value;
			}
		}

		public int iChange76
		{
			get
			{
				return _iChange76;
			}
			set
			{
				_iChange76 = value;
			}
		}

		public int iChange65
		{
			get
			{
				return _iChange65;
			}
			set
			{
				_iChange65 = value;
			}
		}

		public int iChange54
		{
			get
			{
				return _iChange54;
			}
			set
			{
				_iChange54 = value;
			}
		}

		public int iChange43
		{
			get
			{
				return _iChange43;
			}
			set
			{
				_iChange43 = value;
			}
		}

		public int iChange32
		{
			get
			{
				return _iChange32;
			}
			set
			{
				_iChange32 = value;
			}
		}

		public int iChange21
		{
			get
			{
				return _iChange21;
			}
			set
			{
				_iChange21 = value;
			}
		}

		public int iChange10
		{
			get
			{
				return _iChange10;
			}
			set
			{
				_iChange10 = value;
			}
		}

		public int iChange00
		{
			get
			{
				return _iChange00;
			}
			set
			{
				_iChange00 = value;
			}
		}

		public int iChange01
		{
			get
			{
				return _iChange01;
			}
			set
			{
				_iChange01 = value;
			}
		}

		public int iChange12
		{
			get
			{
				return _iChange12;
			}
			set
			{
				_iChange12 = value;
			}
		}

		public int iChange23
		{
			get
			{
				return _iChange23;
			}
			set
			{
				_iChange23 = value;
			}
		}

		public int iChange34
		{
			get
			{
				return _iChange34;
			}
			set
			{
				_iChange34 = value;
			}
		}

		public int iChange45
		{
			get
			{
				return _iChange45;
			}
			set
			{
				_iChange45 = value;
			}
		}

		public int iChange56
		{
			get
			{
				return _iChange56;
			}
			set
			{
				_iChange56 = value;
			}
		}

		public int iChange67
		{
			get
			{
				return _iChange67;
			}
			set
			{
				_iChange67 = value;
			}
		}

		public int iChange78
		{
			get
			{
				return _iChange78;
			}
			set
			{
				_iChange78 = value;
			}
		}

		public int iChange89
		{
			get
			{
				return _iChange89;
			}
			set
			{
				_iChange89 = value;
			}
		}

		public int iChange90
		{
			get
			{
				return _iChange90;
			}
			set
			{
				_iChange90 = value;
			}
		}

		public int iChangeMax
		{
			get
			{
				return _iChangeMax;
			}
			set
			{
				_iChangeMax = value;
			}
		}

		public int iChangeMin
		{
			get
			{
				return _iChangeMin;
			}
			set
			{
				_iChangeMin = value;
			}
		}

		public int iChangeStop
		{
			get
			{
				return _iChangeStop;
			}
			set
			{
				_iChangeStop = value;
			}
		}

		public string sIndexCode
		{
			get
			{
				return _sIndexCode;
			}
			set
			{
				_sIndexCode = value;
			}
		}

		public double dIndexPreClose
		{
			get
			{
				return _dIndexPreClose;
			}
			set
			{
				_dIndexPreClose = value;
			}
		}

		public double dIndexNow
		{
			get
			{
				return _dIndexNow;
			}
			set
			{
				_dIndexNow = value;
			}
		}

		public int iDirectChangeMax
		{
			get
			{
				return _iDirectChangeMax;
			}
			set
			{
				_iDirectChangeMax = value;
			}
		}

		/// <summary>
		/// Writes the thirty properties in ascending tag order into a new ProtocolEncodeStream
		/// built from es; ReadFrom and Display follow the same order, so the three methods can be
		/// checked line against line.
		/// </summary>
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream es2 = new ProtocolEncodeStream(es);
			// Tags 0 and 1 carry the two strings; no tag number may be reused, since ReadFrom
			// fetches each property by the same number.
			es2.Write(sDate, 0);
			es2.Write(sTime, 1);
			// Tags 2 to 22 go to iChange09 through iChange90 in declaration order, e.g. iChange00
			// is tag 12 and iChange01 is tag 13.
			es2.Write(iChange09, 2);
			es2.Write(iChange98, 3);
			es2.Write(iChange87, 4);
			es2.Write(iChange76, 5);
			es2.Write(iChange65, 6);
			es2.Write(iChange54, 7);
			es2.Write(iChange43, 8);
			es2.Write(iChange32, 9);
			es2.Write(iChange21, 10);
			es2.Write(iChange10, 11);
			es2.Write(iChange00, 12);
			es2.Write(iChange01, 13);
			es2.Write(iChange12, 14);
			es2.Write(iChange23, 15);
			es2.Write(iChange34, 16);
			es2.Write(iChange45, 17);
			es2.Write(iChange56, 18);
			es2.Write(iChange67, 19);
			es2.Write(iChange78, 20);
			es2.Write(iChange89, 21);
			es2.Write(iChange90, 22);
			es2.Write(iChangeMax, 23);
			es2.Write(iChangeMin, 24);
			es2.Write(iChangeStop, 25);
			// From tag 26 the value types change: string, then double, double, and int for tag 29.
			es2.Write(sIndexCode, 26);
			es2.Write(dIndexPreClose, 27);
			es2.Write(dIndexNow, 28);
			es2.Write(iDirectChangeMax, 29);
		}

		/// <summary>
		/// Assigns each property from the value read at its tag, passing the property's current
		/// value as the first argument and false as the third for all thirty tags.
		/// </summary>
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// Tags 0 to 25 pass false positionally, while tags 26 to 29 pass it as the named
			// argument islRequire.
			sDate = _is.Read(sDate, 0, false);
			sTime = _is.Read(sTime, 1, false);
			// Each int read must use the same tag that WriteTo used, e.g. iChangeStop reads tag
			// 25; a mismatched number would fill the wrong property.
			iChange09 = _is.Read(iChange09, 2, false);
			iChange98 = _is.Read(iChange98, 3, false);
			iChange87 = _is.Read(iChange87, 4, false);
			iChange76 = _is.Read(iChange76, 5, false);
			iChange65 = _is.Read(iChange65, 6, false);
			iChange54 = _is.Read(iChange54, 7, false);
			iChange43 = _is.Read(iChange43, 8, false);
			iChange32 = _is.Read(iChange32, 9, false);
			iChange21 = _is.Read(iChange21, 10, false);
			iChange10 = _is.Read(iChange10, 11, false);
			iChange00 = _is.Read(iChange00, 12, false);
			iChange01 = _is.Read(iChange01, 13, false);
			iChange12 = _is.Read(iChange12, 14, false);
			iChange23 = _is.Read(iChange23, 15, false);
			iChange34 = _is.Read(iChange34, 16, false);
			iChange45 = _is.Read(iChange45, 17, false);
			iChange56 = _is.Read(iChange56, 18, false);
			iChange67 = _is.Read(iChange67, 19, false);
			iChange78 = _is.Read(iChange78, 20, false);
			iChange89 = _is.Read(iChange89, 21, false);
			iChange90 = _is.Read(iChange90, 22, false);
			iChangeMax = _is.Read(iChangeMax, 23, false);
			iChangeMin = _is.Read(iChangeMin, 24, false);
			iChangeStop = _is.Read(iChangeStop, 25, false);
			sIndexCode = _is.Read(sIndexCode, 26, islRequire: false);
			dIndexPreClose = _is.Read(dIndexPreClose, 27, islRequire: false);
			dIndexNow = _is.Read(dIndexNow, 28, islRequire: false);
			iDirectChangeMax = _is.Read(iDirectChangeMax, 29, islRequire: false);
		}

		/// <summary>
		/// Builds a ProtocolDisplayer from _os and _level and passes it the thirty properties in
		/// tag order, each with a second argument from l.ej.
		/// </summary>
		public override void Display(System.Text.StringBuilder _os, int _level)
		{
			ProtocolDisplayer protocolDisplayer = new ProtocolDisplayer(_os, _level);
			// Each Display call stands alone; a new field needs one call added at its tag position
			// so the dump order stays aligned with WriteTo.
			protocolDisplayer.Display(sDate, l.ej(1628062214));
			protocolDisplayer.Display(sTime, l.ej(1628076415));
			protocolDisplayer.Display(iChange09, l.ej(1628076403));
			protocolDisplayer.Display(iChange98, l.ej(1628076387));
			protocolDisplayer.Display(iChange87, l.ej(1628076371));
			protocolDisplayer.Display(iChange76, l.ej(1628076355));
			protocolDisplayer.Display(iChange65, l.ej(1628076339));
			protocolDisplayer.Display(iChange54, l.ej(1628076323));
			protocolDisplayer.Display(iChange43, l.ej(1628076307));
			protocolDisplayer.Display(iChange32, l.ej(1628076291));
			protocolDisplayer.Display(iChange21, l.ej(1628076531));
			protocolDisplayer.Display(iChange10, l.ej(1628076515));
			protocolDisplayer.Display(iChange00, l.ej(1628076499));
			protocolDisplayer.Display(iChange01, l.ej(1628076483));
			protocolDisplayer.Display(iChange12, l.ej(1628076467));
			protocolDisplayer.Display(iChange23, l.ej(1628076451));
			protocolDisplayer.Display(iChange34, l.ej(1628076435));
			protocolDisplayer.Display(iChange45, l.ej(1628076419));
			protocolDisplayer.Display(iChange56, l.ej(1628076147));
			protocolDisplayer.Display(iChange67, l.ej(1628076131));
			protocolDisplayer.Display(iChange78, l.ej(1628076115));
			protocolDisplayer.Display(iChange89, l.ej(1628076099));
			protocolDisplayer.Display(iChange90, l.ej(1628076083));
			protocolDisplayer.Display(iChangeMax, l.ej(1628076067));
			protocolDisplayer.Display(iChangeMin, l.ej(1628076050));
			protocolDisplayer.Display(iChangeStop, l.ej(1628076033));
			protocolDisplayer.Display(sIndexCode, l.ej(1628076271));
			protocolDisplayer.Display(dIndexPreClose, l.ej(1628076254));
			protocolDisplayer.Display(dIndexNow, l.ej(1628076233));
			protocolDisplayer.Display(iDirectChangeMax, l.ej(1628076217));
		}
	}
}
