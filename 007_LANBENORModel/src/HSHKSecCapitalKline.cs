/*
 * One data point of six tagged values, 0 to 5: an integer date followed by long and float
 * quantities, encoded, decoded and displayed in the same order. HSHKSecCapitalKlineRsp carries a
 * list of these.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	public sealed class HSHKSecCapitalKline : ProtocolStruct
	{
		public bool OnlyAmt = false;
		private int _iDate = 0;
		public int iDate
		{
			get { return _iDate;}
			set { _iDate = value;}
		}
		private long _lBuyVol = 0;
		public long lBuyVol
		{
			get { return _lBuyVol;}
			set { _lBuyVol = value;}
		}
		/// <summary>
		/// A float keeps about seven significant digits, so an amount of 123456789 comes back as
		/// 123456792.
		/// </summary>
		private float _fBuyAMt = 0;
		public float fBuyAMt
		{
			get { return _fBuyAMt;}
			set { _fBuyAMt = value;}
		}
		private long _lPosition = 0;
		public long lPosition
		{
			get { return _lPosition;}
			set { _lPosition = value;}
		}
		private float _fAverage = 0;
		public float fAverage
		{
			get { return _fAverage;}
			set { _fAverage = value;}
		}
		private long _lLtg = 0;
		public long lLtg
		{
			get { return _lLtg;}
			set { _lLtg = value;}
		}
	
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream os = new ProtocolEncodeStream(es);
			os.Write(iDate, 0);
			os.Write(lBuyVol, 1);
			os.Write(fBuyAMt, 2);
			os.Write(lPosition, 3);
			os.Write(fAverage, 4);
			os.Write(lLtg, 5);
		}
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			iDate = _is.Read(iDate, 0, false);
			lBuyVol = _is.Read(lBuyVol, 1, false);
			fBuyAMt = _is.Read(fBuyAMt, 2, false);
			lPosition = _is.Read(lPosition, 3, false);
			fAverage = _is.Read(fAverage, 4, false);
			lLtg = _is.Read(lLtg, 5, false);
		}
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(iDate, "iDate");
			_ds.Display(lBuyVol, "lBuyVol");
			_ds.Display(fBuyAMt, "fBuyAMt");
			_ds.Display(lPosition, "lPosition");
			_ds.Display(fAverage, "fAverage");
			_ds.Display(lLtg, "lLtg");
		}
	}
}
