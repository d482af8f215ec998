/*
 * One data point with an integer date and two long values at tags 0, 1 and 2, encoded, decoded and
 * shown in that order. HSHKPositionKlineRsp carries a list of these.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	public sealed class HSHKPositionKline : ProtocolStruct
	{
		private int _iDate = 0;
		public int iDate
		{
			get { return _iDate;}
			set { _iDate = value;}
		}
		/// <summary>
		/// Both values are longs, so amounts beyond the int limit of about 2.1 billion keep their
		/// exact value here.
		/// </summary>
		private long _lPosition = 0;
		public long lPosition
		{
			get { return _lPosition;}
			set { _lPosition = value;}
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
			os.Write(lPosition, 1);
			os.Write(lLtg, 2);
		}
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			iDate = _is.Read(iDate, 0, false);
			lPosition = _is.Read(lPosition, 1, false);
			lLtg = _is.Read(lLtg, 2, false);
		}
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(iDate, "iDate");
			_ds.Display(lPosition, "lPosition");
			_ds.Display(lLtg, "lLtg");
		}
	}
}
