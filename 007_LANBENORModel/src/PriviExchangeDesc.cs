/*
 * Describes one privilege exchange option with a type, a point cost, a number of days, title and
 * description text, an icon and a unit point value. WriteTo, ReadFrom and Display each walk the
 * seven fields in the same order. The write and read sides share tags 0 to 6.
 */
using System;
using System.Text;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
	public sealed class PriviExchangeDesc : ProtocolStruct
	{
		public PriviExchangeDesc()
		{
		}
		/// <summary>
		/// iPriviType
		/// </summary>
		private int _iPriviType;
		/// <summary>
		/// iPriviType is a plain int, and this class neither checks nor names the values it may
		/// hold.
		/// </summary>
		public int iPriviType
		{
			get { return _iPriviType;}
			set { _iPriviType = value;}
		}
		
		/// <summary>
		/// iPriviPoints
		/// </summary>
		private int _iPriviPoints;
		/// <summary>
		/// iPriviPoints and iUnitPriviPoints are independent fields. No code here multiplies a unit
		/// value by iExchangeDays or otherwise derives one field from another.
		/// </summary>
		public int iPriviPoints
		{
			get { return _iPriviPoints;}
			set { _iPriviPoints = value;}
		}
		
		/// <summary>
		/// iExchangeDays
		/// </summary>
		private int _iExchangeDays;
		public int iExchangeDays
		{
			get { return _iExchangeDays;}
			set { _iExchangeDays = value;}
		}
		
		/// <summary>
		/// sTitleDesc
		/// </summary>
		private string _sTitleDesc = String.Empty;
		public string sTitleDesc
		{
			get { return _sTitleDesc;}
			set { _sTitleDesc = value;}
		}
		
		/// <summary>
		/// sPriviDesc
		/// </summary>
		private string _sPriviDesc = String.Empty;
		public string sPriviDesc
		{
			get { return _sPriviDesc;}
			set { _sPriviDesc = value;}
		}
		
		/// <summary>
		/// sPriviIcon
		/// </summary>
		private string _sPriviIcon = String.Empty;
		/// <summary>
		/// sPriviIcon is only a string, and whatever icon reference it carries is not resolved
		/// here.
		/// </summary>
		public string sPriviIcon
		{
			get { return _sPriviIcon;}
			set { _sPriviIcon = value;}
		}
		
		/// <summary>
		/// iUnitPriviPoints
		/// </summary>
		private int _iUnitPriviPoints;
		public int iUnitPriviPoints
		{
			get { return _iUnitPriviPoints;}
			set { _iUnitPriviPoints = value;}
		}
		
		public override void WriteTo(ProtocolEncodeStream es)
		{
			var _os = new ProtocolEncodeStream(es);
			_os.Write(iPriviType, 0);
			_os.Write(iPriviPoints, 1);
			_os.Write(iExchangeDays, 2);
			_os.Write(sTitleDesc, 3);
			_os.Write(sPriviDesc, 4);
			_os.Write(sPriviIcon, 5);
			_os.Write(iUnitPriviPoints, 6);
		}

		/// <summary>
		/// iUnitPriviPoints is read last at tag 6, after the three strings, matching where WriteTo
		/// puts it.
		/// </summary>
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			iPriviType = _is.Read(iPriviType, 0, false);
			iPriviPoints = _is.Read(iPriviPoints, 1, false);
			iExchangeDays = _is.Read(iExchangeDays, 2, false);
			sTitleDesc = _is.Read(sTitleDesc, 3, false);
			sPriviDesc = _is.Read(sPriviDesc, 4, false);
			sPriviIcon = _is.Read(sPriviIcon, 5, false);
			iUnitPriviPoints = _is.Read(iUnitPriviPoints, 6, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			var _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(iPriviType, "iPriviType");
			_ds.Display(iPriviPoints, "iPriviPoints");
			_ds.Display(iExchangeDays, "iExchangeDays");
			_ds.Display(sTitleDesc, "sTitleDesc");
			_ds.Display(sPriviDesc, "sPriviDesc");
			_ds.Display(sPriviIcon, "sPriviIcon");
			_ds.Display(iUnitPriviPoints, "iUnitPriviPoints");
		}
	}
}
