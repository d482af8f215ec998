/*
 * Holds one revenue row with a type name, a revenue and a ratio, keeping the revenue and the ratio
 * both as a string and as a number. The row is round-tripped through the protocol stream under
 * tags 0 to 4. WriteTo and ReadFrom visit the fields in the same order with the same tags, and
 * Display prints them under their names.
 */
using System;
using System.Text;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
	/// <summary>
	/// 主营业务收入
	/// </summary>
	public sealed class PrimeOperatingRevenue : ProtocolStruct
	{
		public PrimeOperatingRevenue()
		{
		}
		/// <summary>
		/// sTypeName
		/// </summary>
		private string _sTypeName = String.Empty;
		public string sTypeName
		{
			get { return _sTypeName;}
			set { _sTypeName = value;}
		}
		
		/// <summary>
		/// sSalesRevenue
		/// </summary>
		private string _sSalesRevenue = String.Empty;
		public string sSalesRevenue
		{
			get { return _sSalesRevenue;}
			set { _sSalesRevenue = value;}
		}
		
		/// <summary>
		/// sRatio
		/// </summary>
		private string _sRatio = String.Empty;
		public string sRatio
		{
			get { return _sRatio;}
			set { _sRatio = value;}
		}
		
		/// <summary>
		/// fRatio
		/// </summary>
		private float _fRatio;
		/// <summary>
		/// fRatio is stored separately from sRatio, and nothing here derives one from the other. A
		/// caller that changes one must set the other itself.
		/// </summary>
		public float fRatio
		{
			get { return _fRatio;}
			set { _fRatio = value;}
		}
		
		/// <summary>
		/// dSalesRevenue
		/// </summary>
		private double _dSalesRevenue;
		/// <summary>
		/// Likewise dSalesRevenue and sSalesRevenue are independent fields, each with its own tag,
		/// 4 and 1, and neither is converted from the other.
		/// </summary>
		public double dSalesRevenue
		{
			get { return _dSalesRevenue;}
			set { _dSalesRevenue = value;}
		}
		
		public override void WriteTo(ProtocolEncodeStream es)
		{
			var _os = new ProtocolEncodeStream(es);
			_os.Write(sTypeName, 0);
			_os.Write(sSalesRevenue, 1);
			_os.Write(sRatio, 2);
			_os.Write(fRatio, 3);
			_os.Write(dSalesRevenue, 4);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			sTypeName = _is.Read(sTypeName, 0, false);
			sSalesRevenue = _is.Read(sSalesRevenue, 1, false);
			sRatio = _is.Read(sRatio, 2, false);
			fRatio = _is.Read(fRatio, 3, false);
			dSalesRevenue = _is.Read(dSalesRevenue, 4, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			var _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(sTypeName, "sTypeName");
			_ds.Display(sSalesRevenue, "sSalesRevenue");
			_ds.Display(sRatio, "sRatio");
			_ds.Display(fRatio, "fRatio");
			_ds.Display(dSalesRevenue, "dSalesRevenue");
		}
	}
}
