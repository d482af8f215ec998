/*
 * One row of a sorted result, made of 23 tagged fields numbered 0 to 22 in declaration order with
 * no gaps. WriteTo, ReadFrom and Display each walk that same order, and HSHKSortRsp carries a list
 * of these rows. Two fields are strings, two are longs and the other nineteen are floats, and
 * every read passes false as the last argument. A new field would take tag 23 and be added to all
 * three methods, leaving the existing tags untouched.
 */
using System.Text;
using LANBENOR.Core.Protocol;
/// <summary>
///港股通排序结果
/// </summary>
namespace LANBENOR.Model
{
	public sealed class HSHKSortDesc : ProtocolStruct
	{
		/// <summary>
		/// The code at tag 0 and the name at tag 1 start as empty strings rather than null, so a
		/// fresh row encodes empty strings.
		/// </summary>
		private string _sSecCode = string.Empty;
		public string sSecCode
		{
			get { return _sSecCode;}
			set { _sSecCode = value;}
		}
		private string _sSecName = string.Empty;
		public string sSecName
		{
			get { return _sSecName;}
			set { _sSecName = value;}
		}
		private float _fQuoteChange = 0;
		public float fQuoteChange
		{
			get { return _fQuoteChange;}
			set { _fQuoteChange = value;}
		}
		private float _fNow = 0;
		public float fNow
		{
			get { return _fNow;}
			set { _fNow = value;}
		}
		private float _fVolRatio = 0;
		public float fVolRatio
		{
			get { return _fVolRatio;}
			set { _fVolRatio = value;}
		}
		/// <summary>
		/// Amount-like values here are floats with about seven significant digits. An amount of
		/// 12345678.9 is held as 12345679, and above 16777216 consecutive integers can no longer
		/// all be told apart.
		/// </summary>
		private float _fAmount = 0;
		public float fAmount
		{
			get { return _fAmount;}
			set { _fAmount = value;}
		}
		private float _fLastOnlyAmount = 0;
		public float fLastOnlyAmount
		{
			get { return _fLastOnlyAmount;}
			set { _fLastOnlyAmount = value;}
		}
		/// <summary>
		/// lLastOnlyVol and lPosition are the only long fields, so the values at tags 7 and 8 stay
		/// exact integers where the float fields would round.
		/// </summary>
		private long _lLastOnlyVol = 0;
		public long lLastOnlyVol
		{
			get { return _lLastOnlyVol;}
			set { _lLastOnlyVol = value;}
		}
		private long _lPosition = 0;
		public long lPosition
		{
			get { return _lPosition;}
			set { _lPosition = value;}
		}
		/// <summary>
		/// The ratio fields default to 0, so on a fresh row they read 0 until they are set or
		/// decoded.
		/// </summary>
		private float _fRatioInCA = 0;
		public float fRatioInCA
		{
			get { return _fRatioInCA;}
			set { _fRatioInCA = value;}
		}
		private float _fRatioInALL = 0;
		public float fRatioInALL
		{
			get { return _fRatioInALL;}
			set { _fRatioInALL = value;}
		}
		private float _fLastIncPositionRatio = 0;
		public float fLastIncPositionRatio
		{
			get { return _fLastIncPositionRatio;}
			set { _fLastIncPositionRatio = value;}
		}
		/// <summary>
		/// These four consecutive fields sit at tags 12 to 15, and their order must stay the same
		/// in all three methods.
		/// </summary>
		private float _f5DayIncPositionRatio = 0;
		public float f5DayIncPositionRatio
		{
			get { return _f5DayIncPositionRatio;}
			set { _f5DayIncPositionRatio = value;}
		}
		private float _f20DayIncPositionRatio = 0;
		public float f20DayIncPositionRatio
		{
			get { return _f20DayIncPositionRatio;}
			set { _f20DayIncPositionRatio = value;}
		}
		private float _f60DayIncPositionRatio = 0;
		public float f60DayIncPositionRatio
		{
			get { return _f60DayIncPositionRatio;}
			set { _f60DayIncPositionRatio = value;}
		}
		private float _fYearIncPositionRatio = 0;
		public float fYearIncPositionRatio
		{
			get { return _fYearIncPositionRatio;}
			set { _fYearIncPositionRatio = value;}
		}
		private float _fHoldStockCZ = 0;
		public float fHoldStockCZ
		{
			get { return _fHoldStockCZ;}
			set { _fHoldStockCZ = value;}
		}
		private float _fTotalStockCost = 0;
		public float fTotalStockCost
		{
			get { return _fTotalStockCost;}
			set { _fTotalStockCost = value;}
		}
		private float _fProfitLossRatio = 0;
		public float fProfitLossRatio
		{
			get { return _fProfitLossRatio;}
			set { _fProfitLossRatio = value;}
		}
		private float _fPERatio = 0;
		public float fPERatio
		{
			get { return _fPERatio;}
			set { _fPERatio = value;}
		}
		private float _fPBRatio = 0;
		public float fPBRatio
		{
			get { return _fPBRatio;}
			set { _fPBRatio = value;}
		}
		/// <summary>
		/// fTotalMarketCZ and fCirculationCZ, at tags 21 and 22, are the last fields, so a field
		/// appended after them shifts no existing tag.
		/// </summary>
		private float _fTotalMarketCZ = 0;
		public float fTotalMarketCZ
		{
			get { return _fTotalMarketCZ;}
			set { _fTotalMarketCZ = value;}
		}
		private float _fCirculationCZ = 0;
		public float fCirculationCZ
		{
			get { return _fCirculationCZ;}
			set { _fCirculationCZ = value;}
		}
	
		/// <summary>
		/// Each Write takes the property value and its tag. A tag that is skipped or written twice
		/// here but not in ReadFrom would put values into the wrong fields.
		/// </summary>
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream os = new ProtocolEncodeStream(es);
			os.Write(sSecCode, 0);
			os.Write(sSecName, 1);
			os.Write(fQuoteChange, 2);
			os.Write(fNow, 3);
			os.Write(fVolRatio, 4);
			os.Write(fAmount, 5);
			os.Write(fLastOnlyAmount, 6);
			os.Write(lLastOnlyVol, 7);
			os.Write(lPosition, 8);
			os.Write(fRatioInCA, 9);
			os.Write(fRatioInALL, 10);
			os.Write(fLastIncPositionRatio, 11);
			os.Write(f5DayIncPositionRatio, 12);
			os.Write(f20DayIncPositionRatio, 13);
			os.Write(f60DayIncPositionRatio, 14);
			os.Write(fYearIncPositionRatio, 15);
			os.Write(fHoldStockCZ, 16);
			os.Write(fTotalStockCost, 17);
			os.Write(fProfitLossRatio, 18);
			os.Write(fPERatio, 19);
			os.Write(fPBRatio, 20);
			os.Write(fTotalMarketCZ, 21);
			os.Write(fCirculationCZ, 22);
		}
		/// <summary>
		/// Each read passes the field's current value and false. On a reused instance, that current
		/// value is whatever the last decode or assignment left.
		/// </summary>
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			sSecCode = _is.Read(sSecCode, 0, false);
			sSecName = _is.Read(sSecName, 1, false);
			fQuoteChange = _is.Read(fQuoteChange, 2, false);
			fNow = _is.Read(fNow, 3, false);
			fVolRatio = _is.Read(fVolRatio, 4, false);
			fAmount = _is.Read(fAmount, 5, false);
			fLastOnlyAmount = _is.Read(fLastOnlyAmount, 6, false);
			lLastOnlyVol = _is.Read(lLastOnlyVol, 7, false);
			lPosition = _is.Read(lPosition, 8, false);
			fRatioInCA = _is.Read(fRatioInCA, 9, false);
			fRatioInALL = _is.Read(fRatioInALL, 10, false);
			fLastIncPositionRatio = _is.Read(fLastIncPositionRatio, 11, false);
			f5DayIncPositionRatio = _is.Read(f5DayIncPositionRatio, 12, false);
			f20DayIncPositionRatio = _is.Read(f20DayIncPositionRatio, 13, false);
			f60DayIncPositionRatio = _is.Read(f60DayIncPositionRatio, 14, false);
			fYearIncPositionRatio = _is.Read(fYearIncPositionRatio, 15, false);
			fHoldStockCZ = _is.Read(fHoldStockCZ, 16, false);
			fTotalStockCost = _is.Read(fTotalStockCost, 17, false);
			fProfitLossRatio = _is.Read(fProfitLossRatio, 18, false);
			fPERatio = _is.Read(fPERatio, 19, false);
			fPBRatio = _is.Read(fPBRatio, 20, false);
			fTotalMarketCZ = _is.Read(fTotalMarketCZ, 21, false);
			fCirculationCZ = _is.Read(fCirculationCZ, 22, false);
		}
		/// <summary>
		/// The labels are literal strings equal to the property names, so renaming a property
		/// leaves its label unchanged unless the string is edited too.
		/// </summary>
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(sSecCode, "sSecCode");
			_ds.Display(sSecName, "sSecName");
			_ds.Display(fQuoteChange, "fQuoteChange");
			_ds.Display(fNow, "fNow");
			_ds.Display(fVolRatio, "fVolRatio");
			_ds.Display(fAmount, "fAmount");
			_ds.Display(fLastOnlyAmount, "fLastOnlyAmount");
			_ds.Display(lLastOnlyVol, "lLastOnlyVol");
			_ds.Display(lPosition, "lPosition");
			_ds.Display(fRatioInCA, "fRatioInCA");
			_ds.Display(fRatioInALL, "fRatioInALL");
			_ds.Display(fLastIncPositionRatio, "fLastIncPositionRatio");
			_ds.Display(f5DayIncPositionRatio, "f5DayIncPositionRatio");
			_ds.Display(f20DayIncPositionRatio, "f20DayIncPositionRatio");
			_ds.Display(f60DayIncPositionRatio, "f60DayIncPositionRatio");
			_ds.Display(fYearIncPositionRatio, "fYearIncPositionRatio");
			_ds.Display(fHoldStockCZ, "fHoldStockCZ");
			_ds.Display(fTotalStockCost, "fTotalStockCost");
			_ds.Display(fProfitLossRatio, "fProfitLossRatio");
			_ds.Display(fPERatio, "fPERatio");
			_ds.Display(fPBRatio, "fPBRatio");
			_ds.Display(fTotalMarketCZ, "fTotalMarketCZ");
			_ds.Display(fCirculationCZ, "fCirculationCZ");
		}
	}
}
