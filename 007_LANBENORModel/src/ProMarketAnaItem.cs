/*
 * Holds one analysis row for a security: a code and name, the current and previous close prices,
 * and two analysis texts. WriteTo writes the six fields under tags 0 to 5, ReadFrom reads them
 * back under the same tags, and Display prints them in that order.
 */
using System;
using System.Text;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
	public sealed class ProMarketAnaItem : ProtocolStruct
	{
		public ProMarketAnaItem()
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
		/// fNow
		/// </summary>
		private float _fNow;
		/// <summary>
		/// fNow and fPreClose are stored as given. This class computes no change or percentage from
		/// them, so any such figure has to come from the caller.
		/// </summary>
		public float fNow
		{
			get { return _fNow;}
			set { _fNow = value;}
		}
		
		/// <summary>
		/// fPreClose
		/// </summary>
		private float _fPreClose;
		public float fPreClose
		{
			get { return _fPreClose;}
			set { _fPreClose = value;}
		}
		
		/// <summary>
		/// sTrendAnalysis
		/// </summary>
		private string _sTrendAnalysis = String.Empty;
		/// <summary>
		/// The two analysis fields are free text that default to the empty string. They use tags 4
		/// and 5.
		/// </summary>
		public string sTrendAnalysis
		{
			get { return _sTrendAnalysis;}
			set { _sTrendAnalysis = value;}
		}
		
		/// <summary>
		/// sCompAnalysis
		/// </summary>
		private string _sCompAnalysis = String.Empty;
		public string sCompAnalysis
		{
			get { return _sCompAnalysis;}
			set { _sCompAnalysis = value;}
		}
		
		public override void WriteTo(ProtocolEncodeStream es)
		{
			var _os = new ProtocolEncodeStream(es);
			_os.Write(sCode, 0);
			_os.Write(sName, 1);
			_os.Write(fNow, 2);
			_os.Write(fPreClose, 3);
			_os.Write(sTrendAnalysis, 4);
			_os.Write(sCompAnalysis, 5);
		}

		/// <summary>
		/// If a tag here were renumbered or reordered without the same change in WriteTo, values
		/// would land in the wrong properties. For example, swapping tags 2 and 3 would exchange
		/// fNow and fPreClose silently.
		/// </summary>
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			sCode = _is.Read(sCode, 0, false);
			sName = _is.Read(sName, 1, false);
			fNow = _is.Read(fNow, 2, false);
			fPreClose = _is.Read(fPreClose, 3, false);
			sTrendAnalysis = _is.Read(sTrendAnalysis, 4, false);
			sCompAnalysis = _is.Read(sCompAnalysis, 5, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			var _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(sCode, "sCode");
			_ds.Display(sName, "sName");
			_ds.Display(fNow, "fNow");
			_ds.Display(fPreClose, "fPreClose");
			_ds.Display(sTrendAnalysis, "sTrendAnalysis");
			_ds.Display(sCompAnalysis, "sCompAnalysis");
		}
	}
}
