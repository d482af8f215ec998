/*
 * Request carrying one long date value; WriteTo and ReadFrom carry it under tag 0, and Display
 * prints it by name.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
	public sealed class StockListReq : ProtocolStruct
	{
		public StockListReq()
		{
		}

		public long lDate
		{
			get
			{
				return _date;
			}
			set
			{
				_date = value;
			}
		}

		public override void WriteTo(ProtocolEncodeStream es)
		{
			new ProtocolEncodeStream(es).Write(lDate, 0);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			lDate = _is.Read(lDate, 0, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			new ProtocolDisplayer(_os, _level).Display(lDate, "lDate");
		}

		private long _date;
	}
}
