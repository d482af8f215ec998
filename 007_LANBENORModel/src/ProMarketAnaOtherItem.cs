/*
 * Holds one row of an analysis list: a code, name and label, a current signal int, a nested
 * PeriodBBSig day signal, the current price and a change value. WriteTo and ReadFrom use tags 0 to
 * 6 for the seven fields. Display prints them in the same order, passing the nested struct to the
 * displayer as a whole.
 */
using System;
using System.Text;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
	public sealed class ProMarketAnaOtherItem : ProtocolStruct
	{
		public ProMarketAnaOtherItem()
		{
		}
		/// <summary>
		/// sCode
		/// </summary>
		private string _sCode = String.Empty;
		public string sCode
		{
			get { return _sCode;}
			set { _sCode = value;}
		}
		
		/// <summary>
		/// sName
		/// </summary>
		private string _sName = String.Empty;
		public string sName
		{
			get { return _sName;}
			set { _sName = value;}
		}
		
		/// <summary>
		/// sLabel
		/// </summary>
		private string _sLabel = String.Empty;
		public string sLabel
		{
			get { return _sLabel;}
			set { _sLabel = value;}
		}
		
		/// <summary>
		/// iCurrSig
		/// </summary>
		private int _iCurrSig;
		public int iCurrSig
		{
			get { return _iCurrSig;}
			set { _iCurrSig = value;}
		}
		
		/// <summary>
		/// stDaySig
		/// </summary>
		private PeriodBBSig _stDaySig;
		/// <summary>
		/// stDaySig is a nested struct reference that starts as null. WriteTo passes it to the
		/// stream as one field under tag 4.
		/// </summary>
		public PeriodBBSig stDaySig
		{
			get { return _stDaySig;}
			set { _stDaySig = value;}
		}
		
		/// <summary>
		/// fNow
		/// </summary>
		private float _fNow;
		public float fNow
		{
			get { return _fNow;}
			set { _fNow = value;}
		}
		
		/// <summary>
		/// fChg
		/// </summary>
		private float _fChg;
		/// <summary>
		/// fChg is stored alongside fNow, not computed from it. The class holds no previous price
		/// from which to derive it.
		/// </summary>
		public float fChg
		{
			get { return _fChg;}
			set { _fChg = value;}
		}
		
		public override void WriteTo(ProtocolEncodeStream es)
		{
			var _os = new ProtocolEncodeStream(es);
			_os.Write(sCode, 0);
			_os.Write(sName, 1);
			_os.Write(sLabel, 2);
			_os.Write(iCurrSig, 3);
			_os.Write(stDaySig, 4);
			_os.Write(fNow, 5);
			_os.Write(fChg, 6);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			sCode = _is.Read(sCode, 0, false);
			sName = _is.Read(sName, 1, false);
			sLabel = _is.Read(sLabel, 2, false);
			iCurrSig = _is.Read(iCurrSig, 3, false);
			// Unlike the other fields, the nested struct is read through the generic
			// Read<PeriodBBSig> with no current value passed in. The call's result replaces
			// stDaySig.
			stDaySig = _is.Read<PeriodBBSig>(4, false);
			fNow = _is.Read(fNow, 5, false);
			fChg = _is.Read(fChg, 6, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			var _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(sCode, "sCode");
			_ds.Display(sName, "sName");
			_ds.Display(sLabel, "sLabel");
			_ds.Display(iCurrSig, "iCurrSig");
			_ds.Display(stDaySig, "stDaySig");
			_ds.Display(fNow, "fNow");
			_ds.Display(fChg, "fChg");
		}
	}

}
