/*
 * Holds six values (two ints and four strings) and is the element type of the lists in
 * DtPriviBannerList. WriteTo writes them under tags 0 to 5, ReadFrom reads the same tags back, and
 * Display appends them in that order.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	public sealed class DtPriviBannerItem :  ProtocolStruct 
	{
		
		/// <summary>
		/// Defaults to 0. DtPriviBannerList also groups items under int keys, but nothing in this
		/// code ties that key to this field.
		/// </summary>
		private int _iPriviType;
		
		private string _sBannerName = string.Empty;
		
		private string _sBannerDesc = string.Empty;
		
		private string _sBannerUrl = string.Empty;
		
		private string _sSkipUrl = string.Empty;
		
		private int _iStaySecond;

		public DtPriviBannerItem()
		{
		}

		public int iPriviType
		{
			get
			{
				return _iPriviType;
			}
			set
			{
				_iPriviType = value;
			}
				
		}

		public string sBannerName
		{
			get
			{
				return _sBannerName;
			}
			set
			{
				_sBannerName = value;
			}
				
		}

		public string sBannerDesc
		{
			get
			{
				return _sBannerDesc;
			}
			set
			{
				_sBannerDesc = value;
			}
				
		}

		public string sBannerUrl
		{
			get
			{
				return _sBannerUrl;
			}
			set
			{
				_sBannerUrl = value;
			}
				
		}

		public string sSkipUrl
		{
			get
			{
				return _sSkipUrl;
			}
			set
			{
				_sSkipUrl = value;
			}
				
		}

		public int iStaySecond
		{
			get
			{
				return _iStaySecond;
			}
			set
			{
				_iStaySecond = value;
			}
				
		}

		/// <summary>
		/// Tags 0 to 5 here must match ReadFrom field by field. sBannerUrl is tag 3 and sSkipUrl is
		/// tag 4, so swapping them on one side swaps their values.
		/// </summary>
		public override void WriteTo(ProtocolEncodeStream es) 
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(iPriviType, 0);
			_os.Write(sBannerName, 1);
			_os.Write(sBannerDesc, 2);
			_os.Write(sBannerUrl, 3);
			_os.Write(sSkipUrl, 4);
			_os.Write(iStaySecond, 5);
		
		}

		/// <summary>
		/// Each property's current value selects the int or string Read overload, and the result
		/// overwrites it.
		/// </summary>
		public override void ReadFrom(ProtocolDecodeStream _is) 
		{
			this.iPriviType = _is.Read(this.iPriviType, 0, false);
			this.sBannerName = _is.Read(this.sBannerName, 1, false);
			this.sBannerDesc = _is.Read(this.sBannerDesc, 2, false);
			this.sBannerUrl = _is.Read(this.sBannerUrl, 3, false);
			this.sSkipUrl = _is.Read(this.sSkipUrl, 4, false);
			this.iStaySecond = _is.Read(this.iStaySecond, 5, false);
		}
		/// <summary>
		/// Appends the six fields in tag order, each paired with an l.ej argument, through a
		/// ProtocolDisplayer at the caller's level.
		/// </summary>
		public override void Display(StringBuilder _os, int _level) 
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(iPriviType, l.ej(1628063078));
			_ds.Display(sBannerName, l.ej(1628050268));
			_ds.Display(sBannerDesc, l.ej(1628050250));
			_ds.Display(sBannerUrl, l.ej(1628050232));
			_ds.Display(sSkipUrl, l.ej(1628063534));
			_ds.Display(iStaySecond, l.ej(1628050215));
		}	
	}
}
