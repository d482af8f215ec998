/*
 * Holds fifteen values (strings, ints and one long) and maps each to a protocol tag from 0 to 14.
 * WriteTo writes them in tag order through a fresh ProtocolEncodeStream wrapped around the
 * caller's stream. ReadFrom assigns each property from the value read under the same tag. Display
 * appends the same fields in the same order to a StringBuilder. Apart from iH5OpenType, which
 * starts at 1, the numbers start at 0 and the strings at string.Empty.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	public sealed class DtPayItem :  ProtocolStruct 
	{
		
		private string _sDtPayOrderId = string.Empty;
		
		private int _iType;
		
		private long _lTimeStamp;
		
		private string _sTitle = string.Empty;
		
		private int _iTotalAmount;
		
		private int _iNumber;
		
		private string _sDesc = string.Empty;
		
		private int _iStatus;
		
		private int _iNumberUnit;
		
		private int _iThirdPaySource;
		
		/// <summary>
		/// Starts at 1, not 0. A new DtPayItem written without setting this property sends 1 under
		/// tag 10, and ReadFrom hands 1 to Read as the current value for that tag.
		/// </summary>
		private int _iH5OpenType = 1;
		
		private string _sVideoId = string.Empty;
		
		private string _sTime = string.Empty;
		
		private string _sTGName = string.Empty;
		
		private string _sHeadImage = string.Empty;

		public DtPayItem()
		{
		}

		public string sDtPayOrderId
		{
			get
			{
				return _sDtPayOrderId;
			}
			set
			{
				_sDtPayOrderId = value;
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

		public long lTimeStamp
		{
			get
			{
				return _lTimeStamp;
			}
			set
			{
				_lTimeStamp = value;
			}
				
		}

		public string sTitle
		{
			get
			{
				return _sTitle;
			}
			set
			{
				_sTitle = value;
			}
				
		}

		public int iTotalAmount
		{
			get
			{
				return _iTotalAmount;
			}
			set
			{
				_iTotalAmount = value;
			}
				
		}

		public int iNumber
		{
			get
			{
				return _iNumber;
			}
			set
			{
				_iNumber = value;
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

		public int iStatus
		{
			get
			{
				return _iStatus;
			}
			set
			{
				_iStatus = value;
			}
				
		}

		public int iNumberUnit
		{
			get
			{
				return _iNumberUnit;
			}
			set
			{
				_iNumberUnit = value;
			}
				
		}

		public int iThirdPaySource
		{
			get
			{
				return _iThirdPaySource;
			}
			set
			{
				_iThirdPaySource = value;
			}
				
		}

		public int iH5OpenType
		{
			get
			{
				return _iH5OpenType;
			}
			set
			{
				_iH5OpenType = value;
			}
				
		}

		public string sVideoId
		{
			get
			{
				return _sVideoId;
			}
			set
			{
				_sVideoId = value;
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

		public string sTGName
		{
			get
			{
				return _sTGName;
			}
			set
			{
				_sTGName = value;
			}
				
		}

		public string sHeadImage
		{
			get
			{
				return _sHeadImage;
			}
			set
			{
				_sHeadImage = value;
			}
				
		}

		/// <summary>
		/// Each Write pairs a property with its tag. If a field's tag here differs from the one in
		/// ReadFrom, its value is read back into another field.
		/// </summary>
		public override void WriteTo(ProtocolEncodeStream es) 
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(sDtPayOrderId, 0);
			_os.Write(iType, 1);
			_os.Write(lTimeStamp, 2);
			_os.Write(sTitle, 3);
			_os.Write(iTotalAmount, 4);
			_os.Write(iNumber, 5);
			_os.Write(sDesc, 6);
			_os.Write(iStatus, 7);
			_os.Write(iNumberUnit, 8);
			_os.Write(iThirdPaySource, 9);
			// Tag 10 carries iH5OpenType, which is 1 on a new instance unless it is set or read.
			_os.Write(iH5OpenType, 10);
			_os.Write(sVideoId, 11);
			_os.Write(sTime, 12);
			_os.Write(sTGName, 13);
			_os.Write(sHeadImage, 14);
		
		}

		/// <summary>
		/// Reads tags 0 to 14 in the same order as WriteTo. Each call gets the property's current
		/// value, which decides the overload, and its result overwrites the property.
		/// </summary>
		public override void ReadFrom(ProtocolDecodeStream _is) 
		{
			this.sDtPayOrderId = _is.Read(this.sDtPayOrderId, 0, false);
			this.iType = _is.Read(this.iType, 1, false);
			// lTimeStamp is a long and uses the plain long Read, matching the long Write at tag 2.
			this.lTimeStamp = _is.Read(this.lTimeStamp, 2, false);
			this.sTitle = _is.Read(this.sTitle, 3, false);
			this.iTotalAmount = _is.Read(this.iTotalAmount, 4, false);
			this.iNumber = _is.Read(this.iNumber, 5, false);
			this.sDesc = _is.Read(this.sDesc, 6, false);
			this.iStatus = _is.Read(this.iStatus, 7, false);
			this.iNumberUnit = _is.Read(this.iNumberUnit, 8, false);
			this.iThirdPaySource = _is.Read(this.iThirdPaySource, 9, false);
			this.iH5OpenType = _is.Read(this.iH5OpenType, 10, false);
			this.sVideoId = _is.Read(this.sVideoId, 11, false);
			this.sTime = _is.Read(this.sTime, 12, false);
			this.sTGName = _is.Read(this.sTGName, 13, false);
			this.sHeadImage = _is.Read(this.sHeadImage, 14, false);
		}
		/// <summary>
		/// Appends all fifteen fields in tag order. Several l.ej arguments match those used for
		/// same-named fields in DtPayOrderInfo (lTimeStamp, iStatus, iTotalAmount, iNumber,
		/// iNumberUnit), in DtMorNewsItem (sTitle) and in DtMemberFeeItem (sDesc).
		/// </summary>
		public override void Display(StringBuilder _os, int _level) 
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(sDtPayOrderId, l.ej(1628049839));
			_ds.Display(iType, l.ej(1628063021));
			_ds.Display(lTimeStamp, l.ej(1628064751));
			_ds.Display(sTitle, l.ej(1628061802));
			_ds.Display(iTotalAmount, l.ej(1628068768));
			_ds.Display(iNumber, l.ej(1628075336));
			_ds.Display(sDesc, l.ej(1628064490));
			_ds.Display(iStatus, l.ej(1628064659));
			_ds.Display(iNumberUnit, l.ej(1628075322));
			_ds.Display(iThirdPaySource, l.ej(1628049819));
			_ds.Display(iH5OpenType, l.ej(1628049797));
			_ds.Display(sVideoId, l.ej(1628049523));
			_ds.Display(sTime, l.ej(1628076415));
			_ds.Display(sTGName, l.ej(1628049508));
			_ds.Display(sHeadImage, l.ej(1628049494));
		}	
	}
}
