/*
 * Describes one privilege entry for a security: codes and names, several time strings, redemption,
 * arbitrage and negotiated prices, and a pace code with its text. A second group of WB-prefixed
 * code, name and description fields follows. WriteTo numbers the seventeen fields 0 to 16 in
 * declaration order, ReadFrom reads them by those numbers, and Display prints them in the same
 * order. Each of the three methods lists every field, so adding a field means adding it to all
 * three under the next free tag.
 */
using System;
using System.Text;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
	/// <summary>
	/// 单个特权信息
	/// </summary>
	public sealed class PrivInfo : ProtocolStruct
	{
		public PrivInfo()
		{
		}
		/// <summary>
		/// sDtCode
		/// </summary>
		private string _sDtCode = String.Empty;
		/// <summary>
		/// sDtCode and sSecCode are two separate code fields with tags 0 and 1, and the class keeps
		/// no rule tying one to the other.
		/// </summary>
		public string sDtCode
		{
			get { return _sDtCode;}
			set { _sDtCode = value;}
		}
		
		/// <summary>
		/// sSecCode
		/// </summary>
		private string _sSecCode = String.Empty;
		public string sSecCode
		{
			get { return _sSecCode;}
			set { _sSecCode = value;}
		}
		
		/// <summary>
		/// sSecName
		/// </summary>
		private string _sSecName = String.Empty;
		public string sSecName
		{
			get { return _sSecName;}
			set { _sSecName = value;}
		}
		
		/// <summary>
		/// sReleaseTime
		/// </summary>
		private string _sReleaseTime = String.Empty;
		/// <summary>
		/// The time fields here, sReleaseTime, sNegotiatedTime and sDelistingTime, are plain
		/// strings. This class does no date parsing and no format check on them.
		/// </summary>
		public string sReleaseTime
		{
			get { return _sReleaseTime;}
			set { _sReleaseTime = value;}
		}
		
		/// <summary>
		/// fRedeemPrice
		/// </summary>
		private float _fRedeemPrice;
		/// <summary>
		/// The price fields are single-precision floats that start at 0, so a new instance reads 0
		/// for each price until it is set.
		/// </summary>
		public float fRedeemPrice
		{
			get { return _fRedeemPrice;}
			set { _fRedeemPrice = value;}
		}
		
		/// <summary>
		/// fArbitrageSpace
		/// </summary>
		private float _fArbitrageSpace;
		public float fArbitrageSpace
		{
			get { return _fArbitrageSpace;}
			set { _fArbitrageSpace = value;}
		}
		
		/// <summary>
		/// ePaceCode
		/// </summary>
		private int _ePaceCode;
		/// <summary>
		/// ePaceCode is a bare int rather than an enum type, and sPace is a separate string.
		/// Setting one does not update the other.
		/// </summary>
		public int ePaceCode
		{
			get { return _ePaceCode;}
			set { _ePaceCode = value;}
		}
		
		/// <summary>
		/// sPace
		/// </summary>
		private string _sPace = String.Empty;
		public string sPace
		{
			get { return _sPace;}
			set { _sPace = value;}
		}
		
		/// <summary>
		/// sNegotiatedTime
		/// </summary>
		private string _sNegotiatedTime = String.Empty;
		public string sNegotiatedTime
		{
			get { return _sNegotiatedTime;}
			set { _sNegotiatedTime = value;}
		}
		
		/// <summary>
		/// fNegotiatedPrice
		/// </summary>
		private float _fNegotiatedPrice;
		public float fNegotiatedPrice
		{
			get { return _fNegotiatedPrice;}
			set { _fNegotiatedPrice = value;}
		}
		
		/// <summary>
		/// sDelistingTime
		/// </summary>
		private string _sDelistingTime = String.Empty;
		public string sDelistingTime
		{
			get { return _sDelistingTime;}
			set { _sDelistingTime = value;}
		}
		
		/// <summary>
		/// sOfferor
		/// </summary>
		private string _sOfferor = String.Empty;
		public string sOfferor
		{
			get { return _sOfferor;}
			set { _sOfferor = value;}
		}
		
		/// <summary>
		/// sDescription
		/// </summary>
		private string _sDescription = String.Empty;
		public string sDescription
		{
			get { return _sDescription;}
			set { _sDescription = value;}
		}
		
		/// <summary>
		/// sWhereAbouts
		/// </summary>
		private string _sWhereAbouts = String.Empty;
		public string sWhereAbouts
		{
			get { return _sWhereAbouts;}
			set { _sWhereAbouts = value;}
		}
		
		/// <summary>
		/// sWBDtCode
		/// </summary>
		private string _sWBDtCode = String.Empty;
		/// <summary>
		/// The WB-prefixed fields form their own group at tags 14 to 16, after sWhereAbouts at tag
		/// 13. They are handled exactly like the other strings.
		/// </summary>
		public string sWBDtCode
		{
			get { return _sWBDtCode;}
			set { _sWBDtCode = value;}
		}
		
		/// <summary>
		/// sWBSecName
		/// </summary>
		private string _sWBSecName = String.Empty;
		public string sWBSecName
		{
			get { return _sWBSecName;}
			set { _sWBSecName = value;}
		}
		
		/// <summary>
		/// sWBDescription
		/// </summary>
		private string _sWBDescription = String.Empty;
		public string sWBDescription
		{
			get { return _sWBDescription;}
			set { _sWBDescription = value;}
		}
		
		/// <summary>
		/// Each Write pairs a property with its tag number, and ReadFrom asks for each value by
		/// that same number. Renumbering any line here therefore requires the same change in
		/// ReadFrom, or values will be read into the wrong properties.
		/// </summary>
		public override void WriteTo(ProtocolEncodeStream es)
		{
			var _os = new ProtocolEncodeStream(es);
			_os.Write(sDtCode, 0);
			_os.Write(sSecCode, 1);
			_os.Write(sSecName, 2);
			_os.Write(sReleaseTime, 3);
			_os.Write(fRedeemPrice, 4);
			_os.Write(fArbitrageSpace, 5);
			_os.Write(ePaceCode, 6);
			_os.Write(sPace, 7);
			_os.Write(sNegotiatedTime, 8);
			_os.Write(fNegotiatedPrice, 9);
			_os.Write(sDelistingTime, 10);
			_os.Write(sOfferor, 11);
			_os.Write(sDescription, 12);
			_os.Write(sWhereAbouts, 13);
			_os.Write(sWBDtCode, 14);
			_os.Write(sWBSecName, 15);
			_os.Write(sWBDescription, 16);
		}

		/// <summary>
		/// Each Read receives the property's current value and its tag, and the result overwrites
		/// the property. The fields are replaced in tag order, 0 through 16.
		/// </summary>
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			sDtCode = _is.Read(sDtCode, 0, false);
			sSecCode = _is.Read(sSecCode, 1, false);
			sSecName = _is.Read(sSecName, 2, false);
			sReleaseTime = _is.Read(sReleaseTime, 3, false);
			fRedeemPrice = _is.Read(fRedeemPrice, 4, false);
			fArbitrageSpace = _is.Read(fArbitrageSpace, 5, false);
			ePaceCode = _is.Read(ePaceCode, 6, false);
			sPace = _is.Read(sPace, 7, false);
			sNegotiatedTime = _is.Read(sNegotiatedTime, 8, false);
			fNegotiatedPrice = _is.Read(fNegotiatedPrice, 9, false);
			sDelistingTime = _is.Read(sDelistingTime, 10, false);
			sOfferor = _is.Read(sOfferor, 11, false);
			sDescription = _is.Read(sDescription, 12, false);
			sWhereAbouts = _is.Read(sWhereAbouts, 13, false);
			sWBDtCode = _is.Read(sWBDtCode, 14, false);
			sWBSecName = _is.Read(sWBSecName, 15, false);
			sWBDescription = _is.Read(sWBDescription, 16, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			var _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(sDtCode, "sDtCode");
			_ds.Display(sSecCode, "sSecCode");
			_ds.Display(sSecName, "sSecName");
			_ds.Display(sReleaseTime, "sReleaseTime");
			_ds.Display(fRedeemPrice, "fRedeemPrice");
			_ds.Display(fArbitrageSpace, "fArbitrageSpace");
			_ds.Display(ePaceCode, "ePaceCode");
			_ds.Display(sPace, "sPace");
			_ds.Display(sNegotiatedTime, "sNegotiatedTime");
			_ds.Display(fNegotiatedPrice, "fNegotiatedPrice");
			_ds.Display(sDelistingTime, "sDelistingTime");
			_ds.Display(sOfferor, "sOfferor");
			_ds.Display(sDescription, "sDescription");
			_ds.Display(sWhereAbouts, "sWhereAbouts");
			_ds.Display(sWBDtCode, "sWBDtCode");
			_ds.Display(sWBSecName, "sWBSecName");
			_ds.Display(sWBDescription, "sWBDescription");
		}
	}
}
