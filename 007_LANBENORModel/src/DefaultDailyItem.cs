/*
 * Carries one row of daily figures through the protocol stream: a code and a name, a close, change
 * percentages, an amount and fund-in values. WriteTo emits the eight fields under tags 0 to 7, and
 * ReadFrom assigns each back from the same tag. Display prints them in that order under their
 * names. Fields start as empty strings or zero until they are set or read.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	public sealed class DefaultDailyItem :  ProtocolStruct 
	{
		string sCode_ = string.Empty;
		string sName_ = string.Empty;
		float fClose_ = 0f;
		float fUpPct_ = 0f;
		/// <summary>
		/// The only long-valued field, while the other numbers are float; tag 4 carries it as a
		/// long in both WriteTo and ReadFrom.
		/// </summary>
		long lAmout_ = 0;
		float fAmoutUpPct_ = 0f;
		float fFundIn_ = 0f;
		float fFundInUpPct_ = 0f;

		public DefaultDailyItem()
		{
		}

		public string sCode
		{
			get { return sCode_;}
			set { sCode_ = value;} 
		}
		
		public string sName
		{
			get { return sName_;}
			set { sName_ = value;} 
		}
		
		public float fClose
		{
			get { return fClose_;}
			set { fClose_ = value;} 
		}
		
		public float fUpPct
		{
			get { return fUpPct_;}
			set { fUpPct_ = value;} 
		}
		
		public long lAmout
		{
			get { return lAmout_;}
			set { lAmout_ = value;} 
		}
		
		public float fAmoutUpPct
		{
			get { return fAmoutUpPct_;}
			set { fAmoutUpPct_ = value;} 
		}
		
		public float fFundIn
		{
			get { return fFundIn_;}
			set { fFundIn_ = value;} 
		}
		
		public float fFundInUpPct
		{
			get { return fFundInUpPct_;}
			set { fFundInUpPct_ = value;} 
		}

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream __os = new ProtocolEncodeStream(es);
			__os.Write(sCode_, 0);
			__os.Write(sName_, 1);
			__os.Write(fClose_, 2);
			__os.Write(fUpPct_, 3);
			__os.Write(lAmout_, 4);
			__os.Write(fAmoutUpPct_, 5);
			__os.Write(fFundIn_, 6);
			__os.Write(fFundInUpPct_, 7);
		}

		/// <summary>
		/// Tags here must match those in WriteTo one for one. Each Read call gets the property's
		/// current value along with its tag, and the result is assigned back through the property.
		/// </summary>
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			sCode = _is.Read(sCode, 0, false);
			sName = _is.Read(sName, 1, false);
			fClose = _is.Read(fClose, 2, false);
			fUpPct = _is.Read(fUpPct, 3, false);
			lAmout = _is.Read(lAmout, 4, false);
			fAmoutUpPct = _is.Read(fAmoutUpPct, 5, false);
			fFundIn = _is.Read(fFundIn, 6, false);
			fFundInUpPct = _is.Read(fFundInUpPct, 7, false);
		}

		public override void Display( StringBuilder _os, int _level )
		{
			ProtocolDisplayer ds = new ProtocolDisplayer(_os, _level);
			ds.Display(sCode_, "sCode");
			ds.Display(sName_, "sName");
			ds.Display(fClose_, "fClose");
			ds.Display(fUpPct_, "fUpPct");
			ds.Display(lAmout_, "lAmout");
			ds.Display(fAmoutUpPct_, "fAmoutUpPct");
			ds.Display(fFundIn_, "fFundIn");
			ds.Display(fFundInUpPct_, "fFundInUpPct");

		}

	}
}
